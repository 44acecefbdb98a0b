/*
 * Shared table of ItemDataInGame entries keyed by int, starting empty.
 */
using System.Collections.Generic;

namespace CS2WebServer.DataStruct
{
    public class Pool_ItemData
    {
        public static Dictionary<int, ItemDataInGame> itemDataDict = new Dictionary<int, ItemDataInGame>();
    }
}
