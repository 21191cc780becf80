// Stand-in for the platform/ads layer's base: only the banner flag the game sets.
public static class PBase
{
    public static bool isShowBanner;
}
