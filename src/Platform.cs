/*
 * Wraps calls into a native layer behind one lazily created shared instance, which game code
 * reaches through GetInstance. Most public methods forward their arguments, often with a callback
 * name, to NativeLayer. File reading is done locally, and the file's text is then passed to
 * NativeLayer with the target game object and callback names.
 */
using System;
using System.IO;

namespace Platform
{
	public class Platform
	{
		public static Platform instance_;

        public static bool _beInit = false;
        /// <summary>
        /// Reads and writes the static field, so every instance sees the same flag.
        /// </summary>
        public bool BeInit
        {
            get { return _beInit; }
            set { _beInit = value; }
        }

        public string Channel_PassPort = "passport";
        public string Channel_TXWY = "txwy";

		//获取实例
		public static Platform GetInstance ()
	    {
		    // The object is created only on the first call, and the flag is set true at that
		    // point; later calls return the same object.
		    if (instance_ == null) 
		    {
			    instance_ = new Platform ();
                instance_.BeInit = true;
            }
		    return instance_;
	    }

        /*--------------获取文件像中的值--------------------------*/
        // 获取文件
        public string ReadFile(string fileName)
        {
            // Null only where the file is missing, so callers still handle a missing result.
            return File.Exists(fileName) ? File.ReadAllText(fileName) : null;
        }

        public void ReadFile(string fileName, string objGame, string callback)
        {
            // Forwards the file text, or null when the file is missing, with the game object and
            // callback names.
            NativeLayer.Call("SendMessage", objGame, callback, ReadFile(fileName));
        }
		
		//Channel的属性
		private string channel_;
		private string appId_;
		private string appKey_;
		private string appSecret_;
        private string gameObj;

		/// <summary>
		/// Stores the values and hands them, with callback, to the native layer.
		/// </summary>
		public void Init (string channel, string appId, string appKey, string appSecret, string gameObj, string callback)
        {
		    // Copies of these values are kept on the instance before the native call.
		    channel_ = channel;
		    appId_ = appId;
		    appKey_ = appKey;
		    appSecret_ = appSecret;
            this.gameObj = gameObj;
            NativeLayer.Call("Init", channel, appId, appKey, appSecret, gameObj, callback);
        }

        public string getDeviceID() {
            return NativeLayer.DeviceId;
        }

        //登录
        public void Login (string callback)
		{
		    NativeLayer.Call("Login", callback);
		}

		//登出
		public void Logout (string callback)
		{
		    NativeLayer.Call("Logout", callback);
		}

        //[txwy pay]
	    public void Pay (string udid, string userName, string deviceId, PayChannelProductInfo productInfo, string gs, string serverName, Action<string> callback)
        {
            // The callback runs with whatever the native pay call returns. productInfo must be
            // non-null, because its productId is read.
            callback(NativeLayer.Pay(udid, userName, deviceId, productInfo.productId, gs, serverName));
	    }

	    public void Pay (string udid, string userName, string deviceId, string productId, string gs)
	    {
	        // Makes the native pay call with no server name, and its result is discarded.
	        NativeLayer.Pay(udid, userName, deviceId, productId, gs);
	    }

		//退出
		public void Quit (string callback)
		{
		    NativeLayer.Call("Quit", callback);
		}

	    #region 传值原生层

	    public void OpenWebview(string strUrl)
	    {
	        NativeLayer.Call("OpenWebview", strUrl);
	    }

	    public void ShareWeibo(string strMsg, string appKey, string secret, string redirectUri)
	    {
	        NativeLayer.Call("ShareWeibo", strMsg, appKey, secret, redirectUri);
	    }

	    public void StartLocalNotification(int min)
	    {
	        NativeLayer.Call("StartLocalNotification", min);
	    }

        public void EndLocalNotification()
	    {
	        NativeLayer.Call("EndLocalNotification");
	    }

	    public void CommentStoreApp(string productId)
	    {
	        NativeLayer.Call("CommentStoreApp", productId);
	    }

        #region 集成支付相关SDK

        public void InitConfig(string lng, string productID, string msPayUrl, string aliPayUrl)
	    {
	        NativeLayer.Call("InitConfig", lng, productID, msPayUrl, aliPayUrl);
	    }

        #endregion

        #endregion
    }
}
