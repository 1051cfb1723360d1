/*
 * Exposes one process-wide NetworkManager through a lazily created static Instance; the first
 * access constructs it and runs the inherited Initialize, so socket listeners and hooks are
 * registered before it is used.
 */
using System;
using System.Runtime.CompilerServices;
using MessageSystem;
using UnityEngine;
using Newtonsoft.Json;
using ConfigData;
using FileSystem;
using Common;
using Object = System.Object;
using Time = UnityEngine.Time;

namespace NetWorkUnit
{
	/// <summary>
	/// 作为一个蹩脚的static mono behaviour，NetworkManager控制整个网路层的初始化，连接
	/// 发送/接收协议，断开操作
	/// </summary>
	public class NetworkManager : NetworkManagerBase
	{
		private static NetworkManager _mInstance = null;
		public static NetworkManager Instance
		{
			get
			{
				if (_mInstance == null)
				{
					_mInstance = new NetworkManager();
					_mInstance.Initialize();
				}
				return _mInstance;
			}
		}
	}
}
