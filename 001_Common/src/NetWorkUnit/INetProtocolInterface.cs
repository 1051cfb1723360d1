/*
 * Transport contract: a connection is given a uint ID and four listener delegates, then is driven
 * through Connect, SendToSrv, Disconnect and Update. Errors reach OnError with a NetRet, a numeric
 * error code, a message and the connection ID.
 */
namespace NetWorkUnit
{
    public interface INetProtocolInterface
    {
        void SetConnectionID(uint id);
        void SetErrorListener(OnError listener);
        void SetConnectedListener(OnConnected listener);
        void SetCommunicatedListener(OnCommunicated listener);
        void SetDisconnectListener(OnDisconnect listener);
        string GetAddress();
        int GetPort();

        bool Connect(string address, int port);
        void Disconnect();
        bool SendToSrv(NetPacket pack);

        void Update();
    }

    public delegate void OnCommunicated(uint id);
    public delegate void OnConnected(uint id);
    public delegate void OnDisconnect();
    public delegate void OnError(NetRet ret, int errorcode, string errormsg, uint id);
}
