public class Tools
{
	//one field a line: "key=value" (the web server answers so)
	public static string[] splitStrByLine(string str)
	{
		return str.Split('\n');
	}

	public static string getLineValue(string line)
	{
		return line.Substring(line.IndexOf('=') + 1);
	}
}
