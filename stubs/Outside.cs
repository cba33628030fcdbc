// Small working replacements of outside code that no registry serves: the CrossPlatformInput namespace
// and the touch-stick add-on. Written from the callers in src/.
using System;

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>src/ only names this namespace.</summary>
    public static class CrossPlatformInputManager { }
}

/// <summary>The touch-stick add-on's controller: it hands out the stick the host moves.</summary>
public class TouchController : UnityEngine.MonoBehaviour
{
    public TouchStick GetStick(int id) => UnityEngine.Host.Stick;
}

/// <summary>A touch stick: the host sets Vec (each axis -1..1) and Held before a frame.</summary>
public class TouchStick
{
    public enum StickDir { Neutral, U, UR, R, DR, D, DL, L, UL }
    public UnityEngine.Vector2 Vec;
    public bool Held;
    public bool Pressed() => Held;
    public UnityEngine.Vector2 GetVec() => Vec;
    public float GetTilt() => Math.Min(1f, MathF.Sqrt(Vec.x * Vec.x + Vec.y * Vec.y));
    public float GetAngle() => MathF.Atan2(Vec.x, Vec.y) * 180 / MathF.PI;
    public StickDir GetDigitalDir(bool includeNeutral)
    {
        if (GetTilt() < 0.5f) return StickDir.Neutral;
        int sector = (int)MathF.Round(((GetAngle() + 360) % 360) / 45) % 8;
        return (StickDir)(sector + 1);
    }
    public UnityEngine.Vector3 GetVec3d(bool global, float orientation) => new UnityEngine.Vector3(Vec.x, 0, Vec.y);
}
