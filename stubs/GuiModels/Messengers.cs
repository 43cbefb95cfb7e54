// Stand-in: the framework's messengers, which show a message to the user in a message box.
using System;
using System.Windows.Forms;

namespace Agilent.BELDEREX.GuiModels
{
    public interface IMessenger
    {
        void Notify(string message);
        void Notify(Exception e);
    }

    public interface IMessaging
    {
        void SetMessenger(IMessenger messenger);
    }

    public class DefaultMessenger : IMessenger
    {
        private Control owner;

        public DefaultMessenger() { }

        public DefaultMessenger(Control owner, bool modal)
        {
            this.owner = owner;
        }

        public void Notify(string message)
        {
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
                owner.Invoke(new Action<string>(Notify), message);
            else if (owner != null && !owner.IsDisposed)
                MessageBox.Show(owner, message);
            else
                MessageBox.Show(message);
        }

        public void Notify(Exception e)
        {
            Notify(e.Message);
        }
    }

    public class MessageDialog : DefaultMessenger
    {
        public MessageDialog() { }

        public MessageDialog(Control owner) : base(owner, true) { }
    }
}
