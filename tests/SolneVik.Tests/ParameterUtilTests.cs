/*
 * Checks ParameterUtil's rules. There are no launch parameters outside a network deployment, and a
 * parameter counts only when its value is neither null nor blank. Refresh intervals come from the
 * prepared server data, with 60 as the fallback, and the default cache time is 150 minutes.
 */
using System;
using System.Collections.Generic;
using SolneVik.Infrastructure.Interface;
using Xunit;

namespace SolneVik.Tests
{
    public class ParameterUtilTests
    {
        [Fact]
        public void ThereAreNoLaunchParametersWhenNotNetworkDeployed()
        {
            Assert.Empty(ParameterUtil.GetParameters());
        }

        [Fact]
        public void AParameterIsAvailableOnlyWithANonBlankValue()
        {
            // "b" holds only spaces and "c" holds null, so only "a" is available; the missing key
            // "d" is refused too.
            Dictionary<string, string> param = new Dictionary<string, string> { { "a", "1" }, { "b", "  " }, { "c", null } };
            Assert.True(ParameterUtil.IsAvailableParam(param, "a"));
            Assert.False(ParameterUtil.IsAvailableParam(param, "b"));
            Assert.False(ParameterUtil.IsAvailableParam(param, "c"));
            Assert.False(ParameterUtil.IsAvailableParam(param, "d"));
        }

        [Fact]
        public void RefreshIntervalsComeFromTheServerElseSixty()
        {
            TestShell.PrepareData("admin");
            Assert.Equal(30, ParameterUtil.RetrieveRefreshInterval(ParameterUtil.CategoryForRefreshInterval.ToDoList));
            Assert.Equal(60, ParameterUtil.RetrieveRefreshInterval(ParameterUtil.CategoryForRefreshInterval.MyReport));
            Assert.Equal(60, ParameterUtil.RetrieveRefreshInterval(ParameterUtil.CategoryForRefreshInterval.MyDashboard));
        }

        [Fact]
        public void TheDefaultCacheTimeIsTheSettingInMinutes()
        {
            Assert.Equal(new TimeSpan(2, 30, 0), ParameterUtil.DefaultCacheTimeSpan);
        }
    }
}
