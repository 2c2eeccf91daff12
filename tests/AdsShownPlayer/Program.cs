using System.Reflection;

/// <summary>Runs the player stand-in with the ads stand-in answering "shown" (a test's own call), for the video reward test.</summary>
static class AdsShownPlayer
{
    static int Main(string[] args)
    {
        Ads.RewardVideo.Shown = true;
        return (int)Assembly.Load("Player").EntryPoint.Invoke(null, new object[] { args });
    }
}
