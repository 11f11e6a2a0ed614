using System;
using System.Windows.Forms;
using ClassLibraryBase;

namespace CometExamples
{
    /// <summary>
    /// ClassLibraryBase's login dialogs: FormCreateNewUser creates an account (OK only when the
    /// password and its retype match), then FormChangePassword, opened for that account, checks
    /// its current password before it stores the new one.
    /// </summary>
    static class LoginExample
    {
        // The seed of this example's accounts; a program passes its own.
        private const string Seed = "CometExamples";

        public static int Run(string[] args)
        {
            FormCreateNewUser Create = new FormCreateNewUser(Seed);
            Create.Text = "Create New User";
            if (Create.ShowDialog() != DialogResult.OK)
                return 1;
            Console.WriteLine("Created account " + Create.LoggedInAccount.UserName);

            FormChangePassword Change = new FormChangePassword(Seed);
            Change.Text = "Change Password";
            Change.LoggedInAccount = Create.LoggedInAccount;
            if (Change.ShowDialog() != DialogResult.OK)
                return 1;
            Console.WriteLine("Changed the password of " + Change.LoggedInAccount.UserName);
            return 0;
        }
    }
}
