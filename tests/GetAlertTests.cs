/*
 * Tests run a GetAlert add-in against the stub client. Initialize must fill the client's add-in
 * properties, and status changes raised through ChangeStatus must be reflected in a log file that
 * the test reads back after each step.
 */
using System;
using System.IO;
using Microsoft.Messenger;
using Xunit;

public class GetAlertTests
{
    /// <summary>
    /// Fixed absolute path that the add-in is expected to write; File.ReadAllText throws if it is
    /// absent.
    /// </summary>
    const string Log = "c:\\msn-test\\log.txt";

    [Fact]
    public void InitializeFillsAddInProperties()
    {
        var client = new MessengerClient();
        new GetAlert().Initialize(client);
        var p = client.AddInProperties;
        Assert.Equal("GetAlert", p.FriendlyName);
        Assert.Equal("Altenor", p.Creator);
        Assert.Equal("Get alert when my friend sign-on", p.Description);
        Assert.Equal(new Uri("http://altenor.example"), p.Url);
    }

    [Fact]
    public void FriendOnlineWrites1OfflineWrites0OthersLeaveLog()
    {
        var client = new MessengerClient();
        new GetAlert().Initialize(client);
        client.ChangeStatus("friend@mail.example", "Online");
        Assert.Equal("1", File.ReadAllText(Log).Trim());
        // Neither a Busy status for the friend nor Offline for another address may change the
        // content, which must stay "1".
        client.ChangeStatus("friend@mail.example", "Busy");
        client.ChangeStatus("other@mail.example", "Offline");
        Assert.Equal("1", File.ReadAllText(Log).Trim());
        client.ChangeStatus("friend@mail.example", "Offline");
        Assert.Equal("0", File.ReadAllText(Log).Trim());
    }
}
