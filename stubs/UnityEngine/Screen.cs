// Stand-in for the Unity engine (UnityEngine.dll): Screen's orientation. Not Unity's code.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
    }

    /// <summary>The orientation the game asks for is kept (a device would turn its screen).</summary>
    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }
}
