/*
 * Feeds touches to TouchCamera through Input.touches, stepping once per frame, and checks position
 * and orthographic size: one finger pans, two fingers zoom within a range, the view stays inside
 * the markers, and cam false freezes everything. Fingers puts every touch on the row y = 100, so
 * only the x spacing matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests
{
    static void Fingers(TouchPhase phase, params float[] xs) =>
        Input.touches = xs.Select(x => new Touch { position = new Vector2(x, 100), phase = phase }).ToArray();

    /// <summary>
    /// The finger distance goes from "from" to "to", and the size is scaled by from / to; for
    /// example, 5 * 100 / 125 = 4.
    /// </summary>
    static void Pinch(float from, float to)
    {
        Fingers(TouchPhase.Moved, 0, from);
        Engine.Step(0.1f);
        Fingers(TouchPhase.Moved, 0, to);
        Engine.Step(0.1f);
    }

    [Fact]
    public void OneFingerPansAndTwoFingersZoom()
    {
        Scene.New();
        var cam = Scene.Camera();
        Fingers(TouchPhase.Began, 100);
        Engine.Step(0.1f);
        Fingers(TouchPhase.Moved, 50);
        Engine.Step(0.1f);
        // 50 px at size 5 on a 720 px screen, at twice the speed.
        Assert.Equal(50 * 5 / 720f * 2, cam.transform.position.x, 4);

        Pinch(100, 125);
        Assert.Equal(4, cam.mcam.orthographicSize, 4);

        // The first finger of the pinch lifts: the other neither jumps the view nor, when a
        // second finger comes back, zooms from the old pinch.
        var x = cam.transform.position.x;
        Fingers(TouchPhase.Moved, 125);
        Engine.Step(0.1f);
        Assert.Equal(x, cam.transform.position.x, 4);
        // A new pair 250 apart sets a fresh start distance rather than zooming against the old
        // 125.
        Fingers(TouchPhase.Moved, 125, 375);
        Engine.Step(0.1f);
        Assert.Equal(4, cam.mcam.orthographicSize, 4);
    }

    [Fact]
    public void PinchIsClampedToTheZoomRange()
    {
        Scene.New();
        var cam = Scene.Camera();
        // 100 to 1000 would give 0.5, clamped to 2; 100 to 10 from size 2 would give 20, clamped
        // to 8.
        Pinch(100, 1000);
        Assert.Equal(2, cam.mcam.orthographicSize);
        // One step with no touches ends the first pinch, so the second pinch starts from its own
        // distance.
        Input.touches = new Touch[0];
        Engine.Step(0.1f);
        Pinch(100, 10);
        Assert.Equal(8, cam.mcam.orthographicSize);
    }

    [Fact]
    public void ViewIsKeptInsideTheMarkers()
    {
        Scene.New();
        var cam = Scene.Camera();
        cam.transform.position = new Vector3(30, 30, -10);
        Engine.Step(0.1f);
        // Half the view is 5 high and 5 * 1280 / 720 wide.
        Assert.Equal(20 - 5 * 1280 / 720f, cam.transform.position.x, 4);
        Assert.Equal(12 - 5, cam.transform.position.y, 4);
        cam.transform.position = new Vector3(-30, -30, -10);
        Engine.Step(0.1f);
        Assert.Equal(-20 + 5 * 1280 / 720f, cam.transform.position.x, 4);
        Assert.Equal(-12 + 5, cam.transform.position.y, 4);
    }

    [Fact]
    public void NothingMovesWhileCamIsFalse()
    {
        Scene.New();
        var cam = Scene.Camera();
        cam.cam = false;
        cam.transform.position = new Vector3(30, 30, -10);
        Fingers(TouchPhase.Began, 100);
        Engine.Step(0.1f);
        Fingers(TouchPhase.Moved, 50);
        Engine.Step(0.1f);
        Pinch(100, 125);
        // Even the clamp to the markers is skipped while cam is false, because (30, 30) lies
        // outside them.
        Assert.Equal(new Vector3(30, 30, -10), cam.transform.position);
        Assert.Equal(5, cam.mcam.orthographicSize);
    }
}
