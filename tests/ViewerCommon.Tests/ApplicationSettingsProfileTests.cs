using System;
using System.IO;
using FENRETOR.Viewer.Common;
using Xunit;

// The settings profile: saved to and read back from the user's Settings.xml.
public class ApplicationSettingsProfileTests
{
    private static readonly string UserData = InitUserData();

    private static string InitUserData()
    {
        string dir = Path.Combine(Path.Combine(Path.GetTempPath(), "viewer-" + Path.GetRandomFileName()), "user");
        Environment.SetEnvironmentVariable("FENRETOR_VIEWER_USERDATA", dir);
        return dir;
    }

    [Fact]
    public void SavedSettingsAreLoadedAgain()
    {
        Assert.StartsWith(UserData, ApplicationGlobals.ApplicatinSettingsFile);
        ApplicationSettingsProfile profile = ApplicationSettingsProfile.GetNewInstance();
        profile.Language = "de";
        profile.MKTActivationEnergy = 92;
        profile.CaseMissingValues = CaseMissingValues.DoNotCalculate;
        profile.ChartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Hour;
        profile.CursorLeftColor = System.Drawing.Color.FromArgb(255, 10, 20, 30);
        profile.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3] = "Truck";
        profile.UserPasswordDic.Add("Customer A", "secret");
        profile.AddProjectToRecentProjectList("/data/a.fenretorVIP");

        Assert.True(profile.SaveToFile());
        ApplicationSettingsProfile loaded = ApplicationSettingsProfile.LoadFromFile();

        Assert.Equal("de", loaded.Language);
        Assert.Equal(92u, loaded.MKTActivationEnergy);
        Assert.Equal(CaseMissingValues.DoNotCalculate, loaded.CaseMissingValues);
        Assert.Equal(ChartXAxisTimeUnitEnum.Hour, loaded.ChartXAxisTimeUnit);
        Assert.Equal(profile.CursorLeftColor.ToArgb(), loaded.CursorLeftColor.ToArgb());
        Assert.Equal("Truck", loaded.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3]);
        Assert.Equal("secret", loaded.UserPasswordDic["Customer A"]);
        Assert.Equal(new[] { "/data/a.fenretorVIP" }, loaded.RecentProject.ToArray());
    }

    [Fact]
    public void SettingsOfAnotherMajorVersionAreNotTaken()
    {
        ApplicationSettingsProfile profile = ApplicationSettingsProfile.GetNewInstance();
        profile.Language = "fr";
        Assert.True(profile.SaveToFile());
        string file = ApplicationGlobals.ApplicatinSettingsFile;
        File.WriteAllText(file, File.ReadAllText(file).Replace(
            "<ApplicationSettingsXMLVersion>" + ApplicationGlobals.CurrentApplicationSettingsXMLVersion,
            "<ApplicationSettingsXMLVersion>9.0"));

        Assert.Equal(ApplicationSettingsProfile.GetNewInstance().Language, ApplicationSettingsProfile.LoadFromFile().Language);
    }

    [Fact]
    public void RecentProjectsKeepTheLastOpenedFirstAndAreCapped()
    {
        ApplicationSettingsProfile profile = ApplicationSettingsProfile.GetNewInstance();
        for (int i = 0; i < ApplicationGlobals.RecentProject_MaxItemsToDisplay + 2; i++)
        {
            profile.AddProjectToRecentProjectList("p" + i);
        }
        profile.AddProjectToRecentProjectList("p5");

        Assert.Equal(ApplicationGlobals.RecentProject_MaxItemsToDisplay, profile.RecentProject.Count);
        Assert.Equal("p5", profile.RecentProject[0]);
        Assert.Equal("p11", profile.RecentProject[1]);
        Assert.Single(profile.RecentProject, "p5");
    }
}
