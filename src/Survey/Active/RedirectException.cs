namespace NetSpot.Survey.Active {
    using System;

    /// <summary>
    /// The speed-test server answered from another address (e.g. a captive portal's login page).
    /// </summary>
    public class RedirectException : Exception {
        public Uri ResponseUri { get; }

        public RedirectException(Uri responseUri) : base("The request was redirected to " + responseUri) {
            this.ResponseUri = responseUri;
        }
    }
}
