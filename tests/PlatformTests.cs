/*
 * Checks that the Platform singleton passes each call to NativeLayer in order with its arguments,
 * and that it reads files itself. Every test starts from an empty Calls list and compares the
 * whole list. The Pay test flips the static Paid flag and restores it.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Platform.Tests
{
    public class PlatformTests
    {
        public PlatformTests()
        {
            // Calls is static and shared by every test, so without this the list assertions would
            // also see calls left by earlier tests.
            NativeLayer.Calls.Clear();
        }

        [Fact]
        public void GetInstanceGivesOneInitialisedInstance()
        {
            Platform platform = Platform.GetInstance();
            Assert.Same(platform, Platform.GetInstance());
            // No Init call comes before this check in this test.
            Assert.True(platform.BeInit);
        }

        [Fact]
        public void ReadFileGivesTheTextOrNullOnceDeleted()
        {
            Platform platform = Platform.GetInstance();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "level 3");
            Assert.Equal("level 3", platform.ReadFile(path));
            // The three-argument overload hands the text on as SendMessage(Game, OnRead, level 3),
            // which is the only entry recorded here. The plain reads leave no entry.
            platform.ReadFile(path, "Game", "OnRead");
            File.Delete(path);
            // Once the file is gone, the plain read returns null instead of throwing.
            Assert.Null(platform.ReadFile(path));
            Assert.Equal(new[] { "SendMessage(Game, OnRead, level 3)" }, NativeLayer.Calls);
        }

        [Fact]
        public void InitLoginLogoutAndQuitReachTheNativeLayer()
        {
            Platform platform = Platform.GetInstance();
            platform.Init(platform.Channel_TXWY, "id", "key", "secret", "Game", "OnInit");
            platform.Login("OnLogin");
            platform.Logout("OnLogout");
            platform.Quit("OnQuit");
            // Channel_TXWY is recorded as "txwy", so the channel value is the string the native
            // layer receives.
            Assert.Equal(new[] { "Init(txwy, id, key, secret, Game, OnInit)", "Login(OnLogin)", "Logout(OnLogout)", "Quit(OnQuit)" }, NativeLayer.Calls);
        }

        [Fact]
        public void PayAnswersUnpaidUntilBillingIsPaid()
        {
            Platform platform = Platform.GetInstance();
            PayChanelInfo chanel = new PayChanelInfo { PayChannelProductInfo = new List<PayChannelProductInfo> { new PayChannelProductInfo { productId = "gem10" } } };
            List<string> answers = new List<string>();
            string deviceId = platform.getDeviceID();
            platform.Pay("u1", "ann", deviceId, chanel.PayChannelProductInfo[0], "gs", "s1", answers.Add);
            NativeLayer.Paid = true;
            try
            {
                platform.Pay("u1", "ann", deviceId, chanel.PayChannelProductInfo[0], "gs", "s1", answers.Add);
            }
            finally
            {
                // Paid is static, so the finally resets it even if Pay throws, and other tests
                // still get unpaid.
                NativeLayer.Paid = false;
            }
            // This overload takes a product id string and no server or callback, so its recorded
            // call ends after gs.
            platform.Pay("u2", "bob", deviceId, "gem20", "gs");
            Assert.Equal(new[] { "unpaid", "paid" }, answers);
            // getDeviceID returns NativeLayer.DeviceId, and the product info is passed on as its
            // productId, gem10. Index 2 is the third Pay.
            Assert.Equal("Pay(u1, ann, " + NativeLayer.DeviceId + ", gem10, gs, s1)", NativeLayer.Calls[0]);
            Assert.Equal("Pay(u2, bob, " + NativeLayer.DeviceId + ", gem20, gs)", NativeLayer.Calls[2]);
        }

        [Fact]
        public void NativeRegionCallsPassTheirValues()
        {
            Platform platform = Platform.GetInstance();
            platform.OpenWebview("http://localhost/");
            platform.ShareWeibo("hi", "key", "secret", "http://localhost/back");
            platform.StartLocalNotification(5);
            platform.EndLocalNotification();
            platform.CommentStoreApp("app1");
            platform.InitConfig("en", "p1", "ms", "ali");
            // The int 5 is recorded as "5", and a call with no arguments is recorded with empty
            // parentheses.
            Assert.Equal(new[] { "OpenWebview(http://localhost/)", "ShareWeibo(hi, key, secret, http://localhost/back)", "StartLocalNotification(5)", "EndLocalNotification()", "CommentStoreApp(app1)", "InitConfig(en, p1, ms, ali)" }, NativeLayer.Calls);
        }
    }
}
