/*
 * Exposes networking to Lua mostly through NetworkManager.Instance: protocol parser setup,
 * connecting and disconnecting, socket event callbacks, and packet creation and sending. It also
 * has a loopback that puts a packet into the receive queue. It runs a coroutine-based ping with
 * its own timeout, reports Unity's reachability as an int, and picks a local IPv4 or IPv6 address
 * from active Wi-Fi or Ethernet interfaces.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections;
using LuaInterface;
using UpdateSystem;
using NetWorkUnit;
using UnityEngine;


namespace Lua
{
    public static class NetworkHelper
    {
		public static void InitNetWorkProtocolParser(string filename)
		{
			NetWorkProtocolParser lParser = Common.Singleton<NetWorkProtocolParser>.Instance ();
			lParser.Init ();
			lParser.Load (filename);
		}

        public static void Disconnect(int which)
        {
            NetworkManager.Instance.Disconnect(which);
        }

        public static uint Connect (string address, int port, int index = 0)
		{
			return NetworkManager.Instance.Connect (address, port, index);
		}

		public static void SetOnSocketCommunicateDelegate (Action<uint> callback)
        {
			NetworkManager.Instance.SetOnSocketCommunicateDelegate (callback);
		}

		public static void SetOnSocketErrorEventDelegate (NetworkManagerBase.OnSocketErrorEventDelegate callback)
		{
			NetworkManager.Instance.SetOnSocketErrorEventDelegate (callback);
		}

		public static void SetOnSocketTimeoutDelegate (NetworkManagerBase.OnSocketTimeoutDelegate callback)
		{
			NetworkManager.Instance.SetOnSocketTimeoutDelegate (callback);
		}

		#region Ping
		/// <summary>
		/// Polls the ping every tick seconds, or every frame when tick is zero or less, measuring
		/// real time so pausing or timeScale has no effect. The timeout is checked only after each
		/// wait; with tick 1 and timeout 2.5, a timeout is reported after about 3 seconds with that
		/// elapsed time. On success the result and time come from the Ping itself. The Ping is
		/// destroyed before the callback in both cases.
		/// </summary>
		static IEnumerator Ping_Impl(string address, float tick, float timeout, Action<string, string, float> resultCallback)
        {
            float timestamp = Time.realtimeSinceStartup;
            UnityEngine.Ping lPing = new UnityEngine.Ping(address);
            bool isTimeout = false;
            while (!lPing.isDone)
            {
                if (tick > 0f)
                {
                    yield return Yielders.GetWaitForSeconds(tick);
                }
                else
                {
                    yield return null;
                }

                if (Time.realtimeSinceStartup - timestamp > timeout)
                {
                    isTimeout = true;
                    break;
                }
            }

            string result;
            float time;
            if (isTimeout)
            {
                result = "timeout";
                time = Time.realtimeSinceStartup - timestamp;
            }
            else
            {
                result = lPing.ip;
                time = lPing.time;
            }

            lPing.DestroyPing();

            resultCallback(address, result, time);
        }
        /// <summary>
        /// 使用ping通讯测试网络状况
        /// </summary>
        /// <param name="address">ip地址</param>
        /// <param name="tick">检查间隔时间（秒）。<= 0 时，检查间隔为一帧</param>
        /// <param name="timeout">ping超时时间（秒）</param>
        /// <param name="resultCallback">检测结果回调。- (address, result, time) address:ip地址 result: ip地址 或 timeout time:ping的时长（秒）</param>
        public static void Ping(string address, float tick, float timeout, Action<string, string, float> resultCallback)
        {
            CoroutineRunner.StartCoroutine(Ping_Impl(address, tick, timeout, resultCallback));
        }
        #endregion

        /// <summary>
        /// Rewinds the packet to its header, stamps it with connection 0's ID and adds it to the
        /// receive queue for slot 0, so it is handled as a received packet instead of being sent.
        /// </summary>
        public static void SendSelf(NetPacket packet)
        {
            packet.Seek(NetBitStreamWhere.Begin, NetBitStreamWhat.Header);
            packet.connectionID = NetworkManager.Instance.GetNetWorkService(0).connectionID;
            Common.Singleton<NetPoolManager>.Instance().AddRecvPacket(packet, 0);
        }

        public static void Send(NetPacket packet)
        {
            NetworkManager.Instance.SendPacket(packet);
        }

        public static NetPacket GetNetPacket (byte sysID, byte funcID)
        {
            return NetworkManager.Instance.CreatePacket (sysID, funcID);
        }

		/// <summary>
		/// Casts Application.internetReachability: 0 means not reachable, 1 reachable through a
		/// carrier data network, and 2 reachable through a local area network.
		/// </summary>
		public static int GetCurrentInternetReachability()
		{
			return (int)UnityEngine.Application.internetReachability;
		}

		public static void SetWWWDownload(bool load)
		{
			WWWLoader.enableDowload = load;
		}


		/// <summary>
		/// Declaration order sets the typeID values GetIPAddress accepts: 0 for IPv4 and 1 for
		/// IPv6.
		/// </summary>
		private enum AddressIPFamily
		{
			IPv4,
			IPv6
		}
		
		/// <summary>
		/// Any other typeID matches neither branch, so no address is chosen and the empty string is
		/// returned. The empty string is also returned when IPv6 is requested but the OS does not
		/// support it.
		/// </summary>
		public static string GetIPAddress(int typeID)
		{
			AddressIPFamily addressIPFamily = (AddressIPFamily)typeID;
			
			if(addressIPFamily == AddressIPFamily.IPv6 && !Socket.OSSupportsIPv6)
			{
				return string.Empty;
			}
			UnicastIPAddressInformation mostSuitableIp = null;
			
			var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			
			// Within an interface the first address of the wanted family wins, but the outer loop
			// continues. The result therefore comes from the last qualifying interface that has
			// such an address; with an up Ethernet and an up Wi-Fi adapter listed in that order,
			// the Wi-Fi address is returned.
			foreach (var network in networkInterfaces)
			{
				
				// Only Wi-Fi and Ethernet adapters that are up are considered; loopback, tunnel
				// and other interface types are skipped.
				if (network.NetworkInterfaceType != NetworkInterfaceType.Wireless80211 &&
					network.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
					continue;
				
				if (network.OperationalStatus != OperationalStatus.Up)
					continue;
				
				var properties = network.GetIPProperties();
				
				foreach (var address in properties.UnicastAddresses)
				{
					if (addressIPFamily == AddressIPFamily.IPv4)
					{
						if (address.Address.AddressFamily != AddressFamily.InterNetwork)
							continue;
						
						mostSuitableIp = address;
						
						break;
					}
					else if (addressIPFamily == AddressIPFamily.IPv6)
					{
						if (address.Address.AddressFamily != AddressFamily.InterNetworkV6)
							continue;
						
						mostSuitableIp = address;
						
						break;
					}
				}
			}
			
			if (mostSuitableIp == null)
				return string.Empty;
			
			return mostSuitableIp.Address.ToString();
		}

	}
}
