using Xunit;

public class FlipClockTests {
	[Fact]
	public void ClampAngleWrapsPastAFullTurnThenClamps() {
		Assert.Equal(10, MouseOrbitZoom.ClampAngle(370, -20, 80));
		Assert.Equal(-10, MouseOrbitZoom.ClampAngle(-370, -20, 80));
		Assert.Equal(80, MouseOrbitZoom.ClampAngle(100, -20, 80));
		Assert.Equal(-20, MouseOrbitZoom.ClampAngle(-30, -20, 80));
		Assert.Equal(45, MouseOrbitZoom.ClampAngle(45, -20, 80));
	}
}
