// Stand-in for the GMGSDK ad SDK, which is not on these machines. No ad network is reachable here, so
// ShowAdAndVideo answers at once with "no ad" (false, VIDEO, NO_AD, 0); only a test sets another answer.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

/// <summary>0 为广告 1为视频</summary>
public enum PushType { AD = 0, VIDEO = 1 }

public enum AdPlayResultCode { SUCCESS, COOL_DOWN_TIME, NO_VIDEO_ACCESS, NO_AD, MAXNUM, Video_is_Loading, UNKNOWN, CONFIG_NOT_LOAD }

public static class GMGSDK
{
    internal static (bool success, PushType type, AdPlayResultCode resultCode, int cdTm) answer = (false, PushType.VIDEO, AdPlayResultCode.NO_AD, 0);

    /// <summary>The ad position last asked for.</summary>
    internal static int lastPos = -1;

    public static void ShowAdAndVideo(int pos, Action<bool, PushType, AdPlayResultCode, int> callback)
    {
        lastPos = pos;
        callback(answer.success, answer.type, answer.resultCode, answer.cdTm);
    }
}
