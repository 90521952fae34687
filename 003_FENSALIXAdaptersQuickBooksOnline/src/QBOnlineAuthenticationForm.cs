using System;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using FENSALIX.Framework.Tracing;
using FENSALIX.OpenAuth.Messaging;
using FENSALIX.OpenAuth.OAuth;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    /// <summary>
    /// Gets the request token and the address where QuickBooks Online authorizes it.
    /// </summary>
    internal delegate Uri FetchUri(DesktopConsumer consumer, out string requestToken);

    /// <summary>
    /// The dialog in which the user authorizes the adapter with QuickBooks Online. It asks for the
    /// request token when created (a refused request raises ProtocolException there), then, once
    /// shown, follows the authorization address: when access is granted the service redirects to
    /// the callback address with oauth_verifier and realmId (the company ID), and the verifier is
    /// traded for the access token. DialogResult tells whether that succeeded.
    /// </summary>
    internal partial class QBOnlineAuthenticationForm : Form
    {
        private readonly DesktopConsumer _consumer;
        private readonly Uri _authorizationUri;
        private readonly string _requestToken;

        public QBOnlineAuthenticationForm(DesktopConsumer consumer, FetchUri fetchUri)
        {
            InitializeComponent();
            _consumer = consumer;
            _authorizationUri = fetchUri(consumer, out _requestToken);
            statusLabel.Text = "Waiting for QuickBooks Online at " + _authorizationUri.Authority + " to authorize the connection...";
        }

        public new bool DialogResult { get; private set; }

        public string AccessToken { get; private set; }

        public string IntuitCompanyID { get; private set; }

        private void QBOnlineAuthenticationForm_Shown(object sender, EventArgs e)
        {
            // The request waits for the service, so it runs off the UI thread: the dialog paints
            // its status meanwhile, and Cancel closes it with DialogResult false.
            Task.Run(new Action(authorize));
        }

        private void authorize()
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(_authorizationUri);
                request.AllowAutoRedirect = false;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    string location = response.Headers[HttpResponseHeader.Location];
                    if (location == null)
                    {
                        throw new ProtocolException("QuickBooks Online did not grant the authorization.");
                    }
                    var callback = HttpUtility.ParseQueryString(new Uri(location).Query);
                    if (callback["oauth_token"] != _requestToken)
                    {
                        throw new ProtocolException("QuickBooks Online authorized another request token.");
                    }
                    AccessToken = _consumer.ProcessUserAuthorization(_requestToken, callback["oauth_verifier"]);
                    IntuitCompanyID = callback["realmId"];
                    DialogResult = true;
                }
            }
            catch (Exception ex) when (ex is WebException || ex is ProtocolException)
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", ex);
                DialogResult = false;
            }
            BeginInvoke(new Action(Close));
        }
    }
}
