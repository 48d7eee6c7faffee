using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ColorFlagsTests
{
    [Fact]
    public void ChannelsAreSaturatedOnlyWhereSeen()
    {
        var redGreen = new ColorFlags(true, true, false);

        Assert.Equal(new Color(.8f, .8f, .1f, 1), redGreen.GetColor());
        Assert.Equal(new Color(.1f, .1f, .1f, 1), redGreen.GetDesaturated());
        Assert.Equal(new Color(.1f, .8f, .1f, 1), redGreen.GetOverlappingColor(ColorFlags.GreenSpectrum));

        redGreen.SaturationValue = 1;
        redGreen.DesaturationValue = 0;
        Assert.Equal(new Color(1, 1, 0, 1), redGreen.GetColor());
        Assert.Equal(new Color(0, 0, 0, 1), redGreen.GetDesaturated());
        Assert.Equal(new Color(0, 0, 0, 1), redGreen.GetOverlappingColor(ColorFlags.BlueSpectrum));
    }
}
