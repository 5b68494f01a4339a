using System;
using Microsoft.Messenger;
using System.IO;

public class GetAlert : IMessengerAddIn      
{
    MessengerClient client = null;
    StreamWriter mySW;
    
   
    // The Initialize required by the IMessengerAddIn interface.     
    // Sets up the add-in properties and event handler for this add-in.    
    public void Initialize(MessengerClient messenger)
    {
        client = messenger;

        // Set up add-in properties shown in Tools, and Option, Messenger Services pane. 
        client.AddInProperties.FriendlyName = "GetAlert";
        client.AddInProperties.Creator = "Altenor";
        client.AddInProperties.Description = "Get alert when my friend sign-on";
        client.AddInProperties.Url = new Uri("http://altenor.example");
        
        

        client.StatusChanged += new EventHandler<StatusChangedEventArgs>(client_StatusChanged);
       
    }

    private void client_StatusChanged(object sender, StatusChangedEventArgs args)
    {
        String Email;
        String Status;
        Email = args.User.Email.ToString();
        Status = args.User.Status.ToString();

        // Email and status are compared as exact, case-sensitive strings.
        if ((Email == "friend@mail.example") && (Status == "Online"))
        {
            // new StreamWriter(path) truncates the file, so it always holds only the latest state
            // line; the folder must already exist or the constructor throws.
            mySW = new StreamWriter("c:\\msn-test\\log.txt");
            mySW.WriteLine("1");
            mySW.Close();
        }

        // Any status other than "Online" or "Offline" leaves the file unchanged, so the other tool
        // sees the last sign-in or sign-out.
        if ((Email == "friend@mail.example") && (Status == "Offline"))
        {
            mySW = new StreamWriter("c:\\msn-test\\log.txt");
            mySW.WriteLine("0");
            mySW.Close();
        }
    }
}
