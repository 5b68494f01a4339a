// Stand-in for the messenger client: its add-in API, and a start that loads an add-in as the client would.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Messenger;

var client = new MessengerClient();
var addIn = (IMessengerAddIn)Assembly.LoadFrom(args[0]).CreateInstance(Path.GetFileNameWithoutExtension(args[0]));
addIn.Initialize(client);
var p = client.AddInProperties;
Console.WriteLine($"{p.FriendlyName} | {p.Creator} | {p.Description} | {p.Url}");
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    client.ChangeStatus(words[0], words[1]);
}

namespace Microsoft.Messenger
{
    public interface IMessengerAddIn { void Initialize(MessengerClient messenger); }

    public class AddInProperties { public string FriendlyName, Creator, Description; public Uri Url; }

    public class User { public string Email, Status; }

    public class StatusChangedEventArgs : EventArgs { public User User; }

    public class MessengerClient
    {
        public AddInProperties AddInProperties = new AddInProperties();
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        public void ChangeStatus(string email, string status) =>
            StatusChanged?.Invoke(this, new StatusChangedEventArgs { User = new User { Email = email, Status = status } });
    }
}
