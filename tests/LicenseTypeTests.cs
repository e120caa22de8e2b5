/*
 * Checks that LICENSE_TYPE_NUM's value equals how many other LicenseType names exist.
 */
using System;
using CraigslistEmailHarvester;
using Xunit;

public class LicenseTypeTests
{
    [Fact]
    public void LicenseTypeNumCountsTheKindsDeclaredBeforeIt()
    {
        Assert.Equal((int)LicenseType.LICENSE_TYPE_NUM, Enum.GetNames<LicenseType>().Length - 1);
    }
}
