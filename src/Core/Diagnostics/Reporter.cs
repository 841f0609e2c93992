/*
 * Turns a Report into ten named text fields and posts them as multipart form data to the address
 * in Properties.Settings.Default.ReportUri. The returned task fails when the server answers with a
 * non-success status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace NetSpot.Core.Diagnostics
{
	/// <summary>
	/// Sends reports as a multipart form to the report address in the ReportUri setting.
	/// </summary>
	public class Reporter
	{
		public async Task Report(Report report)
		{
			var fields = new Dictionary<string, string>
			{
				{ "Type", report.Type.ToString() },
				{ "Version", report.Version?.ToString() },
				{ "Email", report.Email },
				{ "Description", report.Description },
				{ "Exception", report.Exception?.ToString() },
				{ "Shell", report.Shell },
				{ "SystemInfo", report.SystemInfo },
				{ "Preferences", report.Preferences },
				{ "SystemEvents", report.SystemEvents },
				{ "Log", report.Log },
			};

			using (var client = new HttpClient())
			using (var content = new MultipartFormDataContent())
			{
				// A null value is sent as an empty string, so every field is present even when the
				// report lacks that data.
				foreach (var field in fields)
					content.Add(new StringContent(field.Value ?? String.Empty), field.Key);

				// EnsureSuccessStatusCode throws HttpRequestException for a non-success status,
				// and that exception reaches the awaiting caller.
				using (var response = await client.PostAsync(Properties.Settings.Default.ReportUri, content))
					response.EnsureSuccessStatusCode();
			}
		}
	}
}
