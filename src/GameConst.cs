/*
 * Shared static lists of child server IP strings and int ports, starting empty.
 */
using System.Collections.Generic;

public class GameConst
{
	public static List<string> LIST_CHILD_SERVER_IP = new List<string>();
	public static List<int> LIST_CHILD_SERVER_PORT = new List<int>();
}
