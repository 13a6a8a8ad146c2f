/*
 * Opens InteractiveConfigurationForm on an STA thread, as the WebBrowser control it hosts
 * requires. If the caller's thread is already STA the form runs there, as a dialog for LaunchModal
 * or a shown window for LaunchNonModal. Otherwise a new STA thread runs the form as a dialog;
 * LaunchModal blocks on that thread until the form closes, while LaunchNonModal returns at once.
 * The completion callback, set only on the non-modal path, is invoked by the form when it closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Common
{
    internal class InteractiveConfigFormLauncher : IInteractiveConfigFormLauncher
    {
        private readonly IDocHostUIHandlerFactory _docHostUIHandlerFactory;

        private class FormParameters
        {
            public string Url { get; set; }
            public string CloseFormRedirectUrl { get; set; }
            public string PageCaption { get; set; }
            public Action CompletionCallback { get; set; }
        }

        public string CloseFormRedirectUrl
        {
            get
            {
                // The form closes itself when a navigation starts with this address, compared
                // without regard to case.
                return "http://CloseSelf";
            }
        }

        /// <summary>
        /// Marked so the DependencyInjector builds this class through this constructor with a
        /// resolved factory.
        /// </summary>
        [Inject]
        public InteractiveConfigFormLauncher(IDocHostUIHandlerFactory docHostUIHandlerFactory)
        {
            _docHostUIHandlerFactory = docHostUIHandlerFactory;
        }

        public void LaunchModal(string url, string pageCaption)
        {
            var formParameters = CreateFormParameters(url, pageCaption, null);

            var apartmentState = Thread.CurrentThread.GetApartmentState();
            if (apartmentState == ApartmentState.STA)
            {
                RunUiModal(formParameters);
                return;
            }

            var uiThread = RunUiOnSeparateThread(formParameters);
            uiThread.Join();
        }

        private FormParameters CreateFormParameters(string url, string pageCaption, Action callback)
        {
            return new FormParameters
                {
                    Url = url,
                    CloseFormRedirectUrl = CloseFormRedirectUrl,
                    PageCaption = pageCaption,
                    CompletionCallback = callback
                };
        }

        public void LaunchNonModal(string url, string pageCaption, Action callback)
        {
            var formParameters = CreateFormParameters(url, pageCaption, callback);

            var apartmentState = Thread.CurrentThread.GetApartmentState();
            if (apartmentState == ApartmentState.STA)
            {
                // Show returns immediately, so the form depends on the calling thread's message
                // loop to stay responsive.
                var ieControl = CreateIeControl(formParameters);
                ieControl.Show();
                return;
            }

            // The thread is not joined, so the caller returns while the dialog runs; the callback
            // then runs on that new thread.
            RunUiOnSeparateThread(formParameters);
        }

        private void RunUiModal(FormParameters formParameters)
        {
            using (var ieControl = CreateIeControl(formParameters))
            {
                ieControl.ShowDialog();
            }
        }

        private void RunUiThreadStart(object threadParameters)
        {
            var formParameters = (FormParameters)threadParameters;
            RunUiModal(formParameters);
        }

        private Thread RunUiOnSeparateThread(FormParameters formParameters)
        {
            var uiThread = new Thread(RunUiThreadStart);
            // The apartment state has to be set before Start; afterwards it can no longer change.
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start(formParameters);
            return uiThread;
        }

        private Form CreateIeControl(FormParameters formParameters)
        {
            return new InteractiveConfigurationForm(_docHostUIHandlerFactory)
                {
                    Url = formParameters.Url, 
                    CloseFormRedirectUrl = formParameters.CloseFormRedirectUrl,
                    CompletionCallback = formParameters.CompletionCallback,
                    Text = formParameters.PageCaption,
                    WindowState = FormWindowState.Maximized
                };
        }
    }
}
