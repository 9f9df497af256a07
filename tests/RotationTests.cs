/*
 * Checks Rotation by feeding text events to a Scene and reading back the state line that each
 * event returns. Run replays a test's events in order against one scene, and the assertions match
 * the text of the last line. xUnit makes a new class instance for each test, so every test starts
 * from a fresh scene, while state carries over between Run calls within one test.
 */
using Xunit;

// Each test drives Rotation through the example's own scene, one input line at a time.
public class RotationTests
{
    const string Zero = "(0.00, 0.00, 0.00)";
    readonly Scene scene = new Scene();

    string Run(params string[] events)
    {
        // Stays null when no events are given; only the last event's line is kept, so earlier
        // events matter only for the state they leave.
        string line = null;
        foreach (string e in events) line = scene.Event(e);
        return line;
    }

    [Fact]
    public void KeysTurnTheCameraBySpeed()
    {
        // One frame with UpArrow, LeftArrow and A adds 3 to each camera axis from zero; the
        // opposite keys then bring it back to zero.
        Assert.StartsWith("camera (3.00, 3.00, 3.00)", Run("Update UpArrow LeftArrow A"));
        Assert.StartsWith($"camera {Zero} | valjak {Zero}", Run("Update DownArrow RightArrow D", "Update"));
    }

    [Theory]
    [InlineData("ValjakActive", "valjak (0.05, 0.05, 0.05) (1.00, 1.00, 1.00) def | lopta (0.00, 0.00, 0.00) (1.00, 1.00, 1.00) def | toggles False True False")]
    [InlineData("LoptaActive", "valjak (0.00, 0.00, 0.00) (1.00, 1.00, 1.00) def | lopta (0.05, 0.05, 0.05) (1.00, 1.00, 1.00) def | toggles False False True")]
    public void KeysMoveTheChosenShapeByMovspeed(string toggle, string shapes)
    {
        // Two frames forward and one back leave a net step of 0.05 on each axis of the chosen
        // shape, while the camera stays at zero.
        string line = Run(toggle + " true", "Update UpArrow RightArrow A", "Update UpArrow RightArrow A", "Update DownArrow LeftArrow D");
        Assert.Equal($"camera {Zero} | {shapes} | movspeed 0.05", line);
    }

    [Fact]
    public void ChoosingATargetClearsTheOthersAndTogglesFollowNextFrame()
    {
        // The toggles still show the camera as the target until the next Update applies the new
        // choice.
        Assert.Contains("toggles True False False", Run("Update", "LoptaActive true"));
        Assert.Contains("toggles False False True", Run("Update"));
        Assert.Contains("toggles False True False", Run("ValjakActive true", "Update"));
        Assert.Contains("toggles True False False", Run("CameraActive true", "Update"));
        Assert.Equal($"camera {Zero} | valjak {Zero} (1.00, 1.00, 1.00) def | lopta {Zero} (1.00, 1.00, 1.00) def | toggles False False False | movspeed 0.05",
            Run("LoptaActive false", "Update UpArrow"));
    }

    [Fact]
    public void UnosValjakSetsWidthAndHalfHeight()
    {
        Assert.Contains("valjak (0.00, 0.00, 0.00) (2.01, 2.00, 2.01)", Run("UnosValjak 2,4"));
        Assert.Equal("", scene.rotation.valjakText.text);
        // A single number changes both width and height: 3 gives a half height of 1.50.
        Assert.Contains("valjak (0.00, 0.00, 0.00) (3.01, 1.50, 3.01)", Run("UnosValjak 3"));
    }

    [Fact]
    public void UnosLoptaSetsEveryAxis()
    {
        Assert.Contains("lopta (0.00, 0.00, 0.00) (0.98, 0.98, 0.98)", Run("UnosLopta 1"));
        Assert.Equal("", scene.rotation.loptaText.text);
    }

    [Theory]
    [InlineData("UnosValjak", "")]
    [InlineData("UnosValjak 2,x", "2,x")]
    public void BadSizeIsAnErrorAndLeavesTheScale(string input, string textLeft)
    {
        // The scale set from 2,4 must stay unchanged after the bad input.
        Assert.StartsWith("error: ", Run("UnosValjak 2,4", input));
        Assert.Contains("(2.01, 2.00, 2.01)", Run("Update"));
        Assert.Equal(textLeft, scene.rotation.valjakText.text);
    }

    [Fact]
    public void BrzinaSetsShapeSpeedOnly()
    {
        Assert.StartsWith("camera (3.00, 0.00, 0.00) | valjak (0.00, 0.00, 0.00)", Run("Brzina 0.5", "Update UpArrow"));
        Assert.Contains("valjak (0.00, 0.50, 0.00) (1.00, 1.00, 1.00) def | lopta", Run("ValjakActive true", "Update UpArrow"));
        Assert.Equal("", scene.rotation.brzinaText.text);
    }

    [Fact]
    public void MatPutsGridOnOneShapeAndDefOnTheOther()
    {
        Assert.Contains("def | lopta (0.00, 0.00, 0.00) (1.00, 1.00, 1.00) grid", Run("valjakMat", "loptaMat"));
        Assert.Contains("grid | lopta (0.00, 0.00, 0.00) (1.00, 1.00, 1.00) def", Run("valjakMat"));
    }

    [Fact]
    public void ResetZeroesEverythingAndChoosesTheCamera()
    {
        Run("Update UpArrow", "LoptaActive true", "Update UpArrow", "Reset", "Update");
        // After Reset, the next frame matches a brand-new scene, so the camera angles are back at
        // zero.
        Assert.Equal(new Scene().Event("Update UpArrow"), Run("Update UpArrow"));
        Assert.Contains("lopta (0.00, 0.05, 0.00)", Run("LoptaActive true", "Update UpArrow"));
    }

    [Fact]
    public void SetZeroesShapesButKeepsCameraAndTarget()
    {
        Run("Update UpArrow", "LoptaActive true", "Update UpArrow", "Update UpArrow", "Set");
        // The camera keeps its 3 from the first frame and lopta is still the target, so one
        // UpArrow moves it 0.05 from zero.
        Assert.StartsWith("camera (3.00, 0.00, 0.00) | valjak (0.00, 0.00, 0.00) (1.00, 1.00, 1.00) def | lopta (0.00, 0.05, 0.00)", Run("Update UpArrow"));
    }
}
