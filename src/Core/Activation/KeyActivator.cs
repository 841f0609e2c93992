/*
 * Wraps an activation client so that license activation runs on background tasks and its text
 * result becomes a License object that gates application features. Each activation method calls
 * the client, logs the client's log text after reshaping it, parses the returned "Name: value"
 * lines with ParseResult and replaces the stored license. Any exception is logged instead and
 * yields ErrorCode.Unknown, and the previous license is kept. IsFeatureResolved reads the stored
 * license type to answer per-feature permission questions. UsingFeature adds a FeatureBlocked
 * notification when the answer is no.
 */
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using NetSpot.Core.Diagnostics;
using NetSpot.Core.Survey;
using NetSpot.Activation;
using NetSpot.Activation.Interop;

namespace NetSpot.Core.Activation
{
	internal sealed class KeyActivator
	{
		/// <summary>
		/// Used by every activation and request call; its Log property is read right after each
		/// call to capture that call's diagnostic text.
		/// </summary>
		private readonly KeyActivatorClient m_Client;
		/// <summary>
		/// Optional; every use goes through ?. so a null debugger only turns logging off.
		/// </summary>
		private readonly Debugger m_Debugger;

		/// <summary>
		/// Replaced as a whole after each successful parse and read by IsFeatureResolved and
		/// UsingFeature; on any failure it keeps its previous value.
		/// </summary>
		private License m_License;

		/// <summary>
		/// Raised from a thread-pool task by UsingFeature when a check fails, so handlers run on a
		/// different thread from the caller.
		/// </summary>
		public event FeatureBlockedEventHandler FeatureBlocked;
		
		
		public License License
		{
			get { return m_License; }
		}

		/// <summary>
		/// The stored license starts as a default License and stays that way until an activation
		/// call parses successfully.
		/// </summary>
		public KeyActivator(Debugger debugger = null)
		{
			m_Client = new KeyActivatorClient();
			m_License = new License();
			m_Debugger = debugger;
		}

		/// <summary>
		/// Disposes only the client; the License property stays readable afterwards.
		/// </summary>
		public void Dispose()
		{
			m_Client.Dispose();
		}
		

		// ---------------------------------------------------------------

		public Task<ErrorCode> ActivateLicense()
		{
			// The whole call runs inside the task, so the caller sees failures as
			// ErrorCode.Unknown rather than as exceptions.
			return Task<ErrorCode>.Factory.StartNew(() =>
			{
				try
				{
					var result = m_Client.ActivateLicense();
					var text = m_Client.Log;
					if (text != null)
					{
						// Swaps the first and last groups of every five-by-five token in the log,
						// e.g. AAAAA-BBBBB-CCCCC-DDDDD-EEEEE is logged as
						// EEEEE-BBBBB-CCCCC-DDDDD-AAAAA.
						text = Regex.Replace(text, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "$5-$2-$3-$4-$1");
						// Turns a bare LF into CRLF; the lookbehind leaves existing CRLF pairs
						// alone so they do not become CR CR LF.
						text = Regex.Replace(text, @"(?<!\r)\n", "\r\n");
						m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + text);
					}

					int code;
					License license;
					// Throws FormatException when a required field is missing or malformed, which
					// lands in the catch below and leaves m_License unchanged.
					ParseResult(result, out code, out license);

					// Assigned only after a full parse, so the stored license never holds partly
					// parsed data.
					m_License = license;

					m_Debugger?.Log(ImportanceType.Info, String.Format("New license: {0}", m_License));
					// The numeric code from the text is cast straight to ErrorCode.
					return (ErrorCode)code;
				}
				catch (Exception e)
				{
					m_Debugger?.Log(ImportanceType.Warning, e);
					m_Debugger?.Log(ImportanceType.Info, String.Format("Current license: {0}", m_License));
					return ErrorCode.Unknown;
				}
			});
		}

		public Task<ErrorCode> ActivateLicenseByKey(KeyCode key)
		{
			// Null is rejected synchronously, before any task starts, so this exception reaches
			// the caller directly instead of through the task.
			if (key == null)
				throw new ArgumentNullException("key", "The parameter value is null.");

			return Task<ErrorCode>.Factory.StartNew(() =>
			{
				try
				{
					// Same flow as ActivateLicense, except that the key is converted with
					// GetKeyCode(false, '-') before it goes to the client.
					var result = m_Client.ActivateLicenseByKey(key.GetKeyCode(false, '-'));
					var text = m_Client.Log;
					if (text != null)
					{
						text = Regex.Replace(text, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "$5-$2-$3-$4-$1");
						text = Regex.Replace(text, @"(?<!\r)\n", "\r\n");
						m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + text);
					}

					int code;
					License license;
					ParseResult(result, out code, out license);

					m_License = license;

					m_Debugger?.Log(ImportanceType.Info, String.Format("New license: {0}", m_License));
					return (ErrorCode)code;
				}
				catch (Exception e)
				{
					m_Debugger?.Log(ImportanceType.Warning, e);
					m_Debugger?.Log(ImportanceType.Info, String.Format("Current license: {0}", m_License));
					return ErrorCode.Unknown;
				}
			});
			
		}

		/// <summary>
		/// Asks the client for a request text for the key without touching the stored license; any
		/// exception is logged and the task yields null instead of a string.
		/// </summary>
		public Task<string> GetRequestForKey(KeyCode key)
		{
			if (key == null)
				throw new ArgumentNullException("key", "The parameter value is null.");

			return Task<string>.Factory.StartNew(() =>
			{
				try
				{
					var request = m_Client.GetRequestForKey(key.GetKeyCode(false, '-'));
					var text = m_Client.Log;
					if (text != null)
					{
						text = Regex.Replace(text, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "$5-$2-$3-$4-$1");
						text = Regex.Replace(text, @"(?<!\r)\n", "\r\n");
						m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + text);
					}
					
					return request;
				}
				catch (Exception e)
				{
					m_Debugger?.Log(ImportanceType.Warning, e);
					return null;
				}
			});
		}

		/// <summary>
		/// Null is rejected before the task starts; the rest follows the same log, parse and
		/// replace flow as ActivateLicense.
		/// </summary>
		public Task<ErrorCode> ActivateLicenseByResponse(byte[] response)
		{
			if (response == null)
				throw new ArgumentNullException("response", "The parameter value is null.");

			return Task<ErrorCode>.Factory.StartNew(() =>
			{
				try
				{
					var result = m_Client.ActivateLicenseByResponse(response);
					var text = m_Client.Log;
					if (text != null)
					{
						text = Regex.Replace(text, @"(\w{5})-(\w{5})-(\w{5})-(\w{5})-(\w{5})", "$5-$2-$3-$4-$1");
						text = Regex.Replace(text, @"(?<!\r)\n", "\r\n");
						m_Debugger?.Log(ImportanceType.Info, Environment.NewLine + text);
					}

					int code;
					License license;
					ParseResult(result, out code, out license);

					m_License = license;

					m_Debugger?.Log(ImportanceType.Info, String.Format("New license: {0}", m_License));
					return (ErrorCode)code;
				}
				catch (Exception e)
				{
					m_Debugger?.Log(ImportanceType.Warning, e);
					m_Debugger?.Log(ImportanceType.Info, String.Format("Current license: {0}", m_License));
					return ErrorCode.Unknown;
				}
			});
		}

		/// <summary>
		/// Reads seven fields from the client's text, each found by a regex that needs the name, a
		/// colon and a space, the value and a line break, so a field on a final line with no line
		/// break counts as missing. Fields are checked in order, and the first missing or malformed
		/// one throws FormatException. Key is the only lenient field: its value may fail to parse
		/// without failing the whole result.
		/// </summary>
		private void ParseResult(string result, out int code, out License license)
		{
			var m = Regex.Match(result, @"ErrorCode: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				if (!Int32.TryParse(value, out code))
				{
					throw new FormatException("The paramater \"ErrorCode\" has an invalid format.");
				}
			}
			else
			{
				throw new FormatException("The parameter \"ErrorCode\" wasn't found.");
			}

			m = Regex.Match(result, @"Key: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			KeyCode key;
			if (m.Success)
			{
				try
				{
					var value = m.Groups["Value"].Value;
					key = new KeyCode(value);
				}
				catch (FormatException e)
				{
					// An unparsable key is logged as a warning and the license is built with a
					// null key instead of the parse failing.
					m_Debugger?.Log(ImportanceType.Warning, e);
					key = null;
				}
			}
			else
			{
				throw new FormatException("The parameter \"Key\" wasn't found.");
			}

			m = Regex.Match(result, @"UserName: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			string userName;
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				// Every non-word character becomes an underscore, e.g. "a.b c" becomes "a_b_c".
				userName = Regex.Replace(value, @"\W", "_");
			}
			else
			{
				throw new FormatException("The parameter \"UserName\" wasn't found.");
			}
			
			m = Regex.Match(result, @"License: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			LicenseType type;
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				// Matching is case-insensitive through ToLower, and default shares the Free
				// branch, so an unknown name such as "gold" yields LicenseType.Free rather than an
				// error.
				switch (value.ToLower())
				{
				default:
				case "basic":
				case "demo":
				case "free": type = LicenseType.Free; break;
					
				case "home": type = LicenseType.Home; break;
					
				case "technician pro": type = LicenseType.ProTechnician; break;
				case "pro": type = LicenseType.Pro; break;
					
				case "technician enterprise": type = LicenseType.EnterpriseTechnician; break;
				case "enterprise": type = LicenseType.Enterprise; break;
					
				case "unlimited": type = LicenseType.Unlimited; break;
				}
			}
			else
			{
				throw new FormatException("The parameter \"License\" wasn't found.");
			}

			m = Regex.Match(result, @"Status: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			LicenseState state;
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				Int32 n;
				// Needs both an integer and a value named by LicenseState; a number that parses
				// but lies outside the enum still throws.
				if (Int32.TryParse(value, out n) && Enum.IsDefined(typeof(LicenseState), n))
				{
					state = (LicenseState)n;
				}
				else
				{
					throw new FormatException("The parameter \"Status\" has an invalid format.");
				}
			}
			else
			{
				throw new FormatException("The parameter \"Status\" wasn't found.");
			}

			m = Regex.Match(result, @"DaysLimit: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			Int32 daysLimit;
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				if (!Int32.TryParse(value, out daysLimit))
				{
					throw new FormatException("The parameter \"DaysLimit\" has an invalid format.");
				}
			}
			else
			{
				throw new FormatException("The parameter \"DaysLimit\" wasn't found.");
			}

			m = Regex.Match(result, @"IsExpired: (?<Value>.*)\r?\n", RegexOptions.ExplicitCapture);
			Boolean isExpired;
			if (m.Success)
			{
				var value = m.Groups["Value"].Value;
				// Boolean.TryParse accepts "true" or "false" in any letter case; text such as "1"
				// or "yes" throws.
				if (!Boolean.TryParse(value, out isExpired))
				{
					throw new FormatException("The parameter \"IsExpired\" has an invalid format.");
				}
			}
			else
			{
				throw new FormatException("The parameter \"IsExpired\" wasn't found.");
			}

			license = new License(key, userName, type, state, daysLimit, isExpired);
		}
		
		
		/// <summary>
		/// Возвращает информацию о возможности разрешения функции.
		/// </summary>
		/// <param name="feature">Функция.</param>
		/// <param name="parameters">Параметры, определяющие условия работы функции.</param>
		/// <returns><c>true</c> - функция разрешена, <c>false</c> - недоступна.</returns>
		/// <exception cref="ArgumentException">
		/// Вызывается в том случае, если неверно задано количество или
		/// типы дополнительных параметров <paramref name="parameters"/>.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Вызывается в том случае, если параметр <paramref name="feature"/> содержит неопределённое значение.
		/// </exception>
		public Boolean IsFeatureResolved(AppFeature feature, params Object[] parameters)
		{
			// An undefined value throws before the license type is read.
			if (!Enum.IsDefined(typeof(AppFeature), feature))
				throw new ArgumentOutOfRangeException("feature", feature, "The parameter value isn't defined by the enumeration.");

			var type = m_License.Type;
			var isFree = type == LicenseType.Free;
			var isHome = type == LicenseType.Home;
			var isProT = type == LicenseType.ProTechnician;
			var isPro = type == LicenseType.Pro;
			var isEntT = type == LicenseType.EnterpriseTechnician;
			var isEnt = type == LicenseType.Enterprise;
			var isUnlimited = type == LicenseType.Unlimited;

			switch (feature)
			{
				// Empty is allowed for every license type.
				case AppFeature.Empty:
					return true;


				case AppFeature.DiscoverExportPossibility:
					return isHome || isProT || isPro || isEntT || isEnt || isUnlimited;

				case AppFeature.SurveyProjectCreationPossibility:
					return isHome || isPro || isEnt || isUnlimited;

				case AppFeature.SurveyProjectChangePossibility:
					return isHome || isPro || isEnt || isUnlimited;

				case AppFeature.SurveyZoneCreationPossibility:
					// The count is compared with per-type caps: Free and Home up to 2, Pro up to
					// 50, Enterprise and Unlimited without limit, and both technician types never.
					// For example, Pro with 50 gives true and Pro with 51 gives false.
					if (parameters.Length == 1)
					{
						if (parameters[0] is Int32)
						{
							var num = (Int32)parameters[0];
							return (isFree && num <= 2) || (isHome && num <= 2) || (isPro && num <= 50) || isEnt || isUnlimited;
						}
						else
						{
							// Only the features that take a parameter inspect the array, and each
							// expects exactly one element of a given type; every other case
							// ignores it.
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}
					
				case AppFeature.SurveySnapshotCreationPossibility:
					if (parameters.Length == 1)
					{
						if (parameters[0] is Int32)
						{
							var num = (Int32)parameters[0];
							return (isFree && num <= 2) || (isHome && num <= 2) || (isPro && num <= 50) || isEnt || isUnlimited;
						}
						else
						{
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}
					
				case AppFeature.SurveySnapshotMergingPosibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.SurveyScanPointCreationPossibility:
					if (parameters.Length == 1)
					{
						if (parameters[0] is Int32)
						{
							var num = (Int32)parameters[0];
							// Free has no term here, so Free never passes; Home is capped at 50,
							// Pro at 500, and Enterprise and Unlimited have no cap.
							return (isHome && num <= 50) || (isPro && num <= 500) || isEnt || isUnlimited;
						}
						else
						{
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}
					
				case AppFeature.SurveyActiveScanPossibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.SurveyVisualizationsSwitchingPossibility:
					if (parameters.Length == 1)
					{
						if (parameters[0] is VisualizationType)
						{
							var type_ = (VisualizationType)parameters[0];
							// Free and Home may only switch to Signal or
							// SignalToInterferenceRatio; every other type listed here may switch
							// to any visualization.
							return ((isFree || isHome) && (type_ == VisualizationType.Signal || type_ == VisualizationType.SignalToInterferenceRatio)) ||
							       isProT || isPro || isEntT || isEnt || isUnlimited;
						}
						else
						{
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}

				case AppFeature.SurveyNetworkSelectingPossibility:
					if (parameters.Length == 1)
					{
						if (parameters[0] is Int32)
						{
							var max = (Int32)parameters[0];
							// Free and Home pass only when the requested count is 5 or fewer, e.g.
							// 6 gives false; the other listed types pass at any count.
							return ((isFree || isHome) && max <= 5) || isProT || isPro || isEntT || isEnt || isUnlimited;
						}
						else
						{
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}

				case AppFeature.SurveyNetworkCustomGroupingPossibility:
					if (parameters.Length == 1)
					{
						var id = parameters[0] as String;
						if (id != null)
						{
							// Home may group only by the exact, case-sensitive id "ssid"; Free
							// never passes.
							return (isHome && id.Equals("ssid")) || isProT || isPro || isEntT || isEnt || isUnlimited;
						}
						else
						{
							throw new ArgumentException("Invalid type of some additional parameter.", "parameters");
						}
					}
					else
					{
						throw new ArgumentException("Invalid number of additional parameters.", "parameters");
					}
					
				case AppFeature.SurveyProjectAutoSavePossibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.SurveyGuessRangeCalibrationPossibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.SurveyProjectImportPossibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.SurveyExportPossibility:
					return isProT || isPro || isEntT || isEnt || isUnlimited;
					
				case AppFeature.HiddenNetworksScanPossibility:
					return isProT || isPro || isEntT || isEnt || isUnlimited;
					
				case AppFeature.AliasCreationPossibility:
					return isPro || isEnt || isUnlimited;
					
				case AppFeature.PreferencesSharingPossiblility:
					return isPro || isEnt || isUnlimited;
			}
			
			// Reached only by defined features that have no case above, which are allowed by
			// default.
			return true;
		}

		/// <summary>
		/// Осуществляет запрос на возможность разрешения функции и
		/// возвращает результат (<c>true</c> - функция разрешена, <c>false</c> - недоступна).
		/// </summary>
		/// <param name="feature">Функция.</param>
		/// <param name="parameters">Параметры, определяющие условия работы функции.</param>
		/// <returns><c>true</c> - функция разрешена, <c>false</c> - недоступна.</returns>
		public Boolean UsingFeature(AppFeature feature, params Object[] parameters)
		{
			// IsFeatureResolved repeats this check, so an undefined feature throws here first.
			if (!Enum.IsDefined(typeof(AppFeature), feature))
				throw new ArgumentOutOfRangeException("feature", feature, "The parameter value isn't defined by the enumeration.");

			var flag = IsFeatureResolved(feature, parameters);
			if (!flag) // если функция не разрешена
			{
				// Сообщаем о запрете использования функционала
				var args = new FeatureBlockedEventArgs(m_License.Type, feature, parameters);
				// The event is raised on a separate task, so this method returns without waiting
				// for handlers, and their exceptions stay in that task; the args capture the
				// license type at the time of the check.
				Task.Factory.StartNew(() => OnFeatureBlocked(args));
			}
			
			return flag;
		}

		private void OnFeatureBlocked(FeatureBlockedEventArgs args)
		{
			// Copying the delegate first keeps an unsubscribe between the null check and the call
			// from leaving a null handler to invoke.
			var handler = FeatureBlocked;
			if (handler != null)
				handler(this, args);
		}
	}
}
