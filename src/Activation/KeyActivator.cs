using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using NetSpot.Activation.Interop;
using NetSpot.Core.Diagnostics;
using NetSpot.Survey;

namespace NetSpot.Activation
{
    /// <summary>
    /// Runs license requests through the client on thread-pool tasks, turns the server's text reply
    /// into a License, and decides per edition which features are available. m_License is replaced
    /// only after a reply parses completely, so a failed or malformed request keeps the previous
    /// license.
    /// </summary>
    internal sealed class KeyActivator
    {
        #region Private Fields

        private KeyActivatorClient m_Client;
        private License m_License;
        private Debugger m_Debugger;

        #endregion

        #region Event Handlers
        /// <summary>
        ///   Occurs when a feature is not available with the current license.
        /// </summary>

        public event FeatureBlockedEventHandler FeatureBlocked;

        #endregion

        /// <summary>
        ///   Gets the current license.
        /// </summary>
        public License License
        {
            get
            {
                return m_License;
            }
        }
        /// <summary>
        ///   Creates an instance of the key activator that uses the specified activation client.
        /// </summary>
        /// <param name="client">
        ///   A reference to <see cref="KeyActivatorClient"/> object that performs activation requests.
        /// </param>
        /// <param name="debugger">
        ///   An optional reference to <see cref="Debugger"/> object used for logging.
        /// </param>
        public KeyActivator(KeyActivatorClient client, Debugger debugger = null)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client", "The value of the parameter is null.");
            }

            m_Client = client;
            // Starts with the default Free license so feature checks work before any activation;
            // m_License is never null after construction.
            m_License = new License();

            m_Debugger = debugger;
        }

		public void Dispose()
		{
			// The activator owns the client and disposes it here.
			m_Client.Dispose();
		}

		#region Methods

		/// <summary>
		///   Asynchronously validates stored activation key.
		/// </summary>
		/// <returns>
		///   A <see cref="Task{Boolean}"/> object.
		/// </returns>
		//
		public Task<bool> ActivateLicense()
        {
            // Exceptions never escape the task: any failure in the request, the log handling or
            // the parsing is logged and reported as false.
            Func<object, bool> f = state =>
            {
                License license;
                string result, log;
                bool success;

                try
                {
                    result = m_Client.ActivateLicense();
                    log = m_Client.Log;

                    if (log != null)
                    {
                        // Before logging, hides the first and last groups of any dash-separated
                        // key in the client log, e.g. AAAAA-BBBBB-CCCCC-DDDDD-EEEEE becomes
                        // XXXXX-BBBBB-CCCCC-DDDDD-XXXXX.
                        log = Regex.Replace(log, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "XXXXX-$2-$3-$4-XXXXX");
                        // Turns bare line feeds into CRLF; the lookbehind skips those already
                        // preceded by a carriage return, so existing CRLF pairs are not doubled.
                        log = Regex.Replace(log, @"(?<!\r)\n", "\r\n");
                        m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + log);
                    }

                    int code;

                    // Throws FormatException when a required field is missing or malformed; that
                    // lands in the catch below and leaves m_License unchanged.
                    ParseResult(result, out code, out license);

                    m_License = license;

                    m_Debugger?.Log(ImportanceType.Info, string.Format("New license: {0}", license));

                    // A reply that parses but carries a non-zero code still replaces the license;
                    // only the returned value reports failure.
                    success = (code == 0);
                }
                catch (Exception x)
                {
                    m_Debugger?.Log(ImportanceType.Warning, x);
                    // On failure the license is logged as it stood before the request.
                    m_Debugger?.Log(ImportanceType.Info, string.Format("Current license: {0}", m_License));

                    success = false;
                }

                return success;
            };

            Task<bool> task;

            // No state is needed here; the key-based methods below pass their arguments through
            // the state object instead.
            task = Task<bool>.Factory.StartNew(f, null);

            return task;
        }

        /// <summary>
        ///   Asynchronously validates provided activation key.
        /// </summary>
        /// <param name="key">
        ///   A reference to <see cref="KeyCode"/> object that holds the value of the activation key.
        /// </param>
        /// <returns>
        ///   A <see cref="Task{Result}"/> object.
        /// </returns>
        //
        /// <exception cref="ArgumentNullException">
        ///   The value of the parameter is <see langword="null"/>.
        /// </exception>
        //
        public Task<ErrorCode> ActivateLicenseByKey(KeyCode key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key", "The value of the parameter is null.");
            }

            // The key travels as the task state inside a Tuple; the cast below must match the
            // Tuple.Create(key) passed to StartNew.
            Func<object, ErrorCode> f = state =>
            {
                Tuple<KeyCode> args = (Tuple<KeyCode>)state;

                string result, log;
                License license;
                ErrorCode code;

                try
                {
                    // The key is sent in its dash-separated form, whichever delimiter it was
                    // entered with.
                    result = m_Client.ActivateLicenseByKey(args.Item1.GetKeyCode());
                    log = m_Client.Log;

                    if (log != null)
                    {
                        log = Regex.Replace(log, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "XXXXX-$2-$3-$4-XXXXX");
                        log = Regex.Replace(log, @"(?<!\r)\n", "\r\n");
                        m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + log);
                    }

                    int temp;

                    ParseResult(result, out temp, out license);

                    m_License = license;

                    m_Debugger?.Log(ImportanceType.Info, string.Format("New license: {0}", license));

                    // The server's integer code maps onto ErrorCode by numeric value.
                    code = (ErrorCode)temp;
                }
                catch (Exception x)
                {
                    m_Debugger?.Log(ImportanceType.Warning, x);
                    m_Debugger?.Log(ImportanceType.Info, string.Format("Current license: {0}", m_License));

                    // Transport, logging and parse failures alike collapse into ErrorCode.Unknown.
                    code = ErrorCode.Unknown;
                }

                return code;
            };

            Task<ErrorCode> task;

            task = Task<ErrorCode>.Factory.StartNew(f, Tuple.Create(key));

            return task;
        }

        /// <summary>
        ///   Asynchronously gets an offline activation request for the provided key.
        /// </summary>
        /// <param name="key">
        ///   A reference to <see cref="KeyCode"/> object that holds the value of the activation key.
        /// </param>
        /// <returns>
        ///   A <see cref="Task{String}"/> object.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///   The value of the parameter is <see langword="null"/>.
        /// </exception>
        //
        public Task<string> GetRequestForKey(KeyCode key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key", "The value of the parameter is null.");
            }

            // Unlike the activation methods, this only fetches request text and never touches
            // m_License; a null result means the request could not be obtained.
            Func<object, string> f = state =>
            {
                Tuple<KeyCode> args = (Tuple<KeyCode>)state;

                string result;

                try
                {
                    result = m_Client.GetRequestForKey(args.Item1.GetKeyCode());

                    string log = m_Client.Log;

                    if (log != null)
                    {
                        log = Regex.Replace(log, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "XXXXX-$2-$3-$4-XXXXX");
                        m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + log);
                    }
                }
                catch(Exception x)
                {
                    m_Debugger?.Log(ImportanceType.Warning, x);
                    result = null;
                }

                return result;
            };

            Task<string> task;

            task = Task<string>.Factory.StartNew(f, Tuple.Create(key));

            return task;
        }

        /// <summary>
        ///   Asynchronously validates provided response for activation key.
        /// </summary>
        /// <param name="response">
        ///   A reference to <see cref="Byte"/> array that holds current hardware info response.
        /// </param>
        /// <returns>
        ///   A <see cref="Task{Result}"/> object.
        /// </returns>
        //
        /// <exception cref="ArgumentNullException">
        ///   The value of the parameter is <see langword="null"/>.
        /// </exception>
        //
        public Task<ErrorCode> ActivateLicenseByResponse(byte[] response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response", "The value of the parameter is null.");
            }

            Func<object, ErrorCode> f = state =>
            {
                Tuple<byte[]> args = (Tuple<byte[]>)state;

                string result, log;
                License license;
                ErrorCode code;

                try
                {
                    // The response bytes go to the client unchanged; only the reply text is parsed
                    // here.
                    result = m_Client.ActivateLicenseByResponse(args.Item1);
                    log = m_Client.Log;

                    if (log != null)
                    {
                        log = Regex.Replace(log, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "XXXXX-$2-$3-$4-XXXXX");
                        m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + log);
                    }

                    int temp;

                    ParseResult(result, out temp, out license);

                    m_License = license;

                    m_Debugger?.Log(ImportanceType.Info, string.Format("New license: {0}", license));

                    code = (ErrorCode)temp;
                }
                catch (Exception x)
                {
                    m_Debugger?.Log(ImportanceType.Warning, x);
                    m_Debugger?.Log(ImportanceType.Info, string.Format("Current license: {0}", m_License));

                    code = ErrorCode.Unknown;
                }

                return code;
            };

            Task<ErrorCode> task;

            task = Task<ErrorCode>.Factory.StartNew(f, Tuple.Create(response));

            return task;
        }

        //
        private void ParseResult(string result, out int code, out License license)
        {
            // Reads the reply as lines of the form "Name: value". Fields may come in any order,
            // the first occurrence of each is used, and each must be followed by a line break to
            // be found. A missing field or bad number throws FormatException; the out values are
            // only meaningful when nothing is thrown.
            license = null;
            code = -1;

            Match match;
            string temp;

            match = Regex.Match(result, @"ErrorCode: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                temp = match.Groups["Value"].Value;

                // ErrorCode must parse as an int; its range is not checked here.
                if (!int.TryParse(temp, out code))
                {
                    throw new FormatException("The paramater \"ErrorCode\" has an invalid format.");
                }
            }
            else
            {
                throw new FormatException("The parameter \"ErrorCode\" wasn't found.");
            }

            KeyCode key;

            match = Regex.Match(result, @"Key: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                try
                {
                    temp = match.Groups["Value"].Value;
                    // A Key value that is not a valid key code is not fatal: it is logged and the
                    // license gets a null key. A missing Key line is fatal.
                    key = new KeyCode(temp);
                }
                catch (FormatException x)
                {
                    m_Debugger?.Log(ImportanceType.Warning, x);
                    key = null;
                }
            }
            else
            {
                throw new FormatException("The parameter \"Key\" wasn't found.");
            }

            string username;

            match = Regex.Match(result, @"UserName: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                temp = match.Groups["Value"].Value;
                // Every non-word character in the user name becomes an underscore, e.g. "a.b c"
                // becomes "a_b_c".
                username = Regex.Replace(temp, @"\W", "_");
            }
            else
            {
                throw new FormatException("The parameter \"UserName\" wasn't found.");
            }

            LicenseType type;

            match = Regex.Match(result, @"License: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                temp = match.Groups["Value"].Value;

                // Matching ignores case; an empty value and any unrecognized edition name fall
                // back to Free instead of throwing.
                switch (temp.ToLower())
                {
                    case "": type = LicenseType.Free; break;
                    case "basic": type = LicenseType.Free; break;
                    case "demo": type = LicenseType.Free; break;
                    case "free": type = LicenseType.Free; break;
                    case "home": type = LicenseType.Home; break;
                    case "technician pro": type = LicenseType.ProTechnician; break;
                    case "pro": type = LicenseType.Pro; break;
                    case "technician enterprise": type = LicenseType.EnterpriseTechnician; break;
                    case "enterprise": type = LicenseType.Enterprise; break;
                    case "unlimited": type = LicenseType.Unlimited; break;
                    default: type = LicenseType.Free; break;
                }
            }
            else
            {
                throw new FormatException("The parameter \"License\" wasn't found.");
            }

            LicenseState state;

            match = Regex.Match(result, @"Status: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                int temp2;

                temp = match.Groups["Value"].Value;

                // Status must be an integer naming a defined LicenseState member, so the License
                // constructor's state check cannot fail on parsed input.
                if (!int.TryParse(temp, out temp2) || !Enum.IsDefined(typeof(LicenseState), temp2))
                {
                    throw new FormatException("The parameter \"Status\" has an invalid format.");
                }

                state = (LicenseState)temp2;
            }
            else
            {
                throw new FormatException("The parameter \"Status\" wasn't found.");
            }

            int days;

            match = Regex.Match(result, @"DaysLimit: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                temp = match.Groups["Value"].Value;

                if (!int.TryParse(temp, out days))
                {
                    throw new FormatException("The parameter \"DaysLimit\" has an invalid format.");
                }
            }
            else
            {
                throw new FormatException("The parameter \"DaysLimit\" wasn't found.");
            }

            bool expired;

            match = Regex.Match(result, @"IsExpired: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);

            if (match.Success)
            {
                temp = match.Groups["Value"].Value;

                // bool.TryParse accepts only "true" or "false" in any letter case, not 1 or 0.
                if (!bool.TryParse(temp, out expired))
                {
                    throw new FormatException("The parameter \"IsExpired\" has an invalid format.");
                }
            }
            else
            {
                throw new FormatException("The parameter \"IsExpired\" wasn't found.");
            }

            license = new License(key, username, type, state, days, expired);
        }
        #endregion

        #region Features

        /// <summary>
        ///   Returns a boolean value that indicates whether specified feature is available in
        ///   application with current license state.
        /// </summary>
        /// <param name="feature">
        ///   An enumerated value, that specifies a feature of NetSpot application, which
        ///   availability should be checked.
        /// </param>
        /// <param name="parameters">
        ///   An array of properties that specifies information about described the feature state.
        /// </param>
        /// <returns>
        ///   <see langword="true"/> if specified feature is available in application with current
        ///   license state; otherwise <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentException">
        ///   An exception is thrown for the <paramref name="feature"/> parameter if the parameter
        ///   value does not specify a valid feature.
        /// </exception>
        //
        /// <exception cref="ArgumentException">
        ///   An exception is thrown for the <paramref name="parameters"/> parameter if the
        ///   parameter value does not match requiaments of related condition or has some extra
        ///   unspecified value.
        /// </exception>
        //
        public bool IsFeatureResolved(AppFeature feature, params object[] parameters)
        {
            if (!Enum.IsDefined(typeof(AppFeature), feature))
            {
                throw new InvalidEnumArgumentException("feature", (int)feature, typeof(AppFeature));
            }

            // Each edition is tested by exact type rather than by rank, so a new LicenseType is
            // denied every gated feature until it is added to the cases below.
            LicenseType type = m_License.Type;

            bool isFree = (type == LicenseType.Free);
            bool isHome = (type == LicenseType.Home);
            bool isTechnicianPro = (type == LicenseType.ProTechnician);
            bool isPro = (type == LicenseType.Pro);
            bool isTechnicianEnt = (type == LicenseType.EnterpriseTechnician);
            bool isEnt = (type == LicenseType.Enterprise);
            bool isUnl = (type == LicenseType.Unlimited);

            bool valid;

            switch (feature)
            {
                // Can a user generate reports?
                // Can a user use the "Show Network Details" tab?
                case AppFeature.DiscoverExportPossibility:
                {
                    // Free is the only edition denied here.
                    valid = isHome || isTechnicianPro || isPro || isTechnicianEnt || isEnt || isUnl;
                    break;
                }
                
                // Can a user start survey projects in "Survey" mode?
                // Can a user switch a survey project map?
                case AppFeature.SurveyProjectCreationPossibility:
                // Technician editions cannot create or switch survey projects.
                case AppFeature.SurveyProjectChangePossibility:
                {
                    valid = isHome || isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user create a new zone using freehand draw or line draw operations?
                case AppFeature.SurveyZoneCreationPossibility:
                {
                    int count;
                    // Count-limited features need exactly one boxed int; a long, a null or an
                    // extra argument throws ArgumentException. Limits are inclusive: Free and Home
                    // pass with 2 and fail with 3, Pro passes up to 50, and Technician editions
                    // are never allowed.
                    if (parameters.Length == 1 && parameters[0] is int)
                    {
                        count = (int)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    valid = isFree && count <= 2
                         || isHome && count <= 2
                         || isPro && count <= 50
                         || isEnt
                         || isUnl;
                    break;
                }
                
                // Can a user create a new snapshot?
                case AppFeature.SurveySnapshotCreationPossibility:
                {
                    int count;
                    // Same limits as zone creation.
                    if (parameters.Length == 1 && parameters[0] is int)
                    {
                        count = (int)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    valid = isFree && count <= 2
                         || isHome && count <= 2
                         || isPro && count <= 50
                         || isEnt
                         || isUnl;
                    break;
                }
                
                // Can a user merge 2 or more snapshots?
                case AppFeature.SurveySnapshotMergingPosibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user create a new scan point?
                case AppFeature.SurveyScanPointCreationPossibility:
                {
                    int count;
                    if (parameters.Length == 1 && parameters[0] is int)
                    {
                        count = (int)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    // Free is denied at any count; Home passes up to 50, Pro up to 500.
                    valid = isHome && count <= 50
                         || isPro && count <= 500
                         || isEnt
                         || isUnl;
                    break;
                }

                // Can a user run active scans?
                case AppFeature.SurveyActiveScanPossibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user switch between zone visualizations in the "Survey" and "Discover" modes?
                case AppFeature.SurveyVisualizationsSwitchingPossibility:
                {
                    VisualizationType type2;

                    if (parameters.Length == 1 && parameters[0] is VisualizationType)
                    {
                        type2 = (VisualizationType)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    // Free and Home may use only the Default and SignalToInterferenceRatio
                    // visualizations; every other edition may use all of them.
                    valid = (isFree || isHome) && (type2 == VisualizationType.Default || type2 == VisualizationType.SignalToInterferenceRatio)
                         || isTechnicianPro
                         || isPro
                         || isTechnicianEnt
                         || isEnt
                         || isUnl;
                    break;
                }
                
                // Can a user switch between the wireless networks?
                case AppFeature.SurveyNetworkSelectingPossibility:
                {
                    int count;
                    if (parameters.Length == 1 && parameters[0] is int)
                    {
                        count = (int)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    // Free and Home pass with a count up to 5; other editions have no limit.
                    valid = (isFree || isHome) && count <= 5
                         || isTechnicianPro
                         || isPro
                         || isTechnicianEnt
                         || isEnt
                         || isUnl;
                    break;
                }
                
                // Can a user group networks by BSS or ESS?
                case AppFeature.SurveyNetworkCustomGroupingPossibility:
                {
                    string value;
                    if (parameters.Length == 1 && parameters[0] is string)
                    {
                        value = (string)parameters[0];
                    }
                    else
                    {
                        throw new ArgumentException("Invalid value of the parameter.", "parameters");
                    }

                    // Home is allowed only the exact, case-sensitive value "ssid"; Free is always
                    // denied.
                    valid = isHome && value.Equals("ssid")
                         || isTechnicianPro
                         || isPro
                         || isTechnicianEnt
                         || isEnt
                         || isUnl;
                    break;
                }
                
                // Is the project autosave enabled?
                case AppFeature.SurveyProjectAutoSavePossibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user calibrate a guess range?
                case AppFeature.SurveyGuessRangeCalibrationPossibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user import an existing NetSpot project?
                case AppFeature.SurveyProjectImportPossibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Can a user export survey projects for manual analysis?
                case AppFeature.SurveyExportPossibility:
                {
                    valid = isTechnicianPro || isPro || isTechnicianEnt || isEnt || isUnl;
                    break;
                }
                
                // Can a user run a scan for hidden networks?
                case AppFeature.HiddenNetworksScanPossibility:
                {
                    valid = isTechnicianPro || isPro || isTechnicianEnt || isEnt || isUnl;
                    break;
                }
                
                // Is an alias creation available?
                case AppFeature.AliasCreationPossibility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                
                // Is preferences sharing between computers feature enabled?
                case AppFeature.PreferencesSharingPossiblility:
                {
                    valid = isPro || isEnt || isUnl;
                    break;
                }
                // Features without a case here are never restricted.
                default:
                {
                    valid = true;
                    break;
                }
            }

            return valid;
        }

        /// <summary>
        ///   Checks if specified feature is available and notifies upon blocked event.
        /// </summary>
        /// <param name="feature">
        ///   An enumerated value, that specifies a feature of NetSpot application, which
        ///   availability should be checked.
        /// </param>
        /// <param name="parameters">
        ///   An array of properties that specifies information about described the feature state.
        /// </param>
        /// <returns>
        ///   A boolean value that indicates whether specified feature can be used with current
        ///   license or not.
        /// </returns>
        /// <exception cref="ArgumentException">
        ///   An exception is thrown for the <paramref name="feature"/> parameter if the parameter
        ///   value does not specify a valid feature.
        /// </exception>
        //
        /// <exception cref="ArgumentException">
        ///   An exception is thrown for the <paramref name="parameters"/> parameter if the
        ///   parameter value does not match requiaments of related condition or has some extra
        ///   unspecified value.
        /// </exception>
        //
        public bool UsingFeature(AppFeature feature, params object[] parameters)
        {
            if (!Enum.IsDefined(typeof(AppFeature), feature))
            {
                throw new InvalidEnumArgumentException("feature", (int)feature, typeof(AppFeature));
            }

            // Invalid arguments throw here, in the caller, before any event is queued.
            bool available = IsFeatureResolved(feature, parameters);

            if (!available)
            {
                Action<object> a = state =>
                {
                    FeatureBlockedEventArgs e = (FeatureBlockedEventArgs)state;
                    OnFeatureBlocked(e);
                };

                // The event args keep the same parameters array the caller passed.
                FeatureBlockedEventArgs args = new FeatureBlockedEventArgs(m_License.Type, feature, parameters);

                // The event is raised on a thread-pool task, so handlers run after this method
                // returns and off the calling thread; UI handlers must marshal back to their own
                // thread.
                Task.Factory.StartNew(a, args);
            }

            return available;
        }

        private void OnFeatureBlocked(FeatureBlockedEventArgs args)
        {
            // The null-conditional reads the delegate once, so a handler removed concurrently
            // cannot cause a null call.
            FeatureBlocked?.Invoke(this, args);
        }
        #endregion
    }
}
