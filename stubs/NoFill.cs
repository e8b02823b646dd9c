// Stand-in helper: the ad networks named in NO_FILL load no ads.
using System;

static class NoFill
{
    public static bool Names(string network)
    {
        return ("," + Environment.GetEnvironmentVariable("NO_FILL") + ",").Contains("," + network + ",");
    }
}
