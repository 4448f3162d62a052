#:project ../src/Platform.csproj
// Plays the game's part: sets the platform up for a channel, signs in, reads a file, pays once,
// then prints every call the stand-in native layer was handed.
using Platform;

Platform.Platform platform = Platform.Platform.GetInstance();
platform.Init(platform.Channel_PassPort, "app", "key", "secret", "GameRoot", "OnInit");
platform.Login("OnLogin");
Console.WriteLine(platform.ReadFile(args.Length > 0 ? args[0] : "README.md") ?? "(no such file)");
platform.Pay("udid", "player", platform.getDeviceID(), new PayChannelProductInfo { productId = "gem10" }, "gs", "server1", Console.WriteLine);
foreach (string call in NativeLayer.Calls)
{
    Console.WriteLine(call);
}
