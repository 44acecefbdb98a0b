/*
 * Holds the server settings in one shared static instance. The field values here are defaults
 * until WebLogic replaces _Instance with a new object filled from the downloaded config text.
 * Several string fields are '|'-separated lists.
 */
using System;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class ServerConfigData
    {
        public static ServerConfigData _Instance = new ServerConfigData();

        public bool isNeedForceUpdateClient;

        public string mainServerIPAndPort = "127.0.0.1:5050";

        public int childServersNum = 1;
        public string childServersIPAndPort = "127.0.0.1:5050";
        public string childServersName = "金币区|一区|二区";

        public string webServerURL = "http://www.tellevia.com";
        public string cdnServersURL = "Xxxx|xxxxx|xxxx";

        public string channelsName = "Xxxx|xxxxx|xxxx";
        public string channelsURL = "Xxxx|xxxxx|xxxx";

        public float version = 0.1f;

        public float checkPlayerNotPlayTimeNormal = 1f;
        public float checkPlayerNotPlayTimeGold = 1f;

        public string roomsNum = "15|25|30";
    }
}
