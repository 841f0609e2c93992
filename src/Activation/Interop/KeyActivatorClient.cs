/*
 * Wraps native activation calls, choosing between the Methods.X64 and Methods.X86 sets by pointer
 * size, where an IntPtr.Size of 8 selects X64. The constructor runs Init. Each activation method
 * then checks disposal, calls the matching native function and replaces Log with the text from
 * PopLogContents, so Log shows only the latest call. Failures are rethrown wrapped in an
 * AggregateException. Dispose releases the native side once.
 */
using System;
using System.Text;

namespace NetSpot.Activation.Interop {
	// Managed wrapper class for the native client library
	public class KeyActivatorClient {
		// Constants
		private const Char ZERO = '\0';

		// Flags
		private Boolean m_IsDisposed; // To detect redundant calls

		// Properties
		private String m_Log;

		/// <summary>
		/// Holds null after an explicit Dispose, and keeps the previous text if a call throws
		/// before PopLogContents runs.
		/// </summary>
		public String Log { get { return this.m_Log; } }

		// Constructors
		public KeyActivatorClient() {
			this.m_IsDisposed = false;

			this.m_Log = String.Empty;

			try {
				if(IntPtr.Size == 8) {
					Methods.X64.Init();

					this.m_Log = Methods.X64.PopLogContents();
				} else {
					Methods.X86.Init();

					this.m_Log = Methods.X86.PopLogContents();
				}
			} catch(Exception ex) {
				// Dispose here also suppresses the finalizer, so the native Dispose runs now and
				// not again later for this half-built instance.
				this.Dispose();

				throw new AggregateException("An error occurred while initializing object.", ex);
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called, and passes false so managed fields are left
		/// alone.
		/// </summary>
		~KeyActivatorClient() {
			this.Dispose(false);
		}

		// De-constructors
		public void Dispose() {
			this.Dispose(true);

			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(Boolean disposing) {
			// The flag turns repeated calls into no-ops, so the native Dispose runs at most once
			// per instance.
			if(!this.m_IsDisposed) {
				if(disposing) {
					this.m_Log = null; // Remove reference to object
				}

				//Dispose unmanaged resources
				if(IntPtr.Size == 8) {
					Methods.X64.Dispose();
				} else {
					Methods.X86.Dispose();
				}

				this.m_IsDisposed = true;
			}
		}

		// Export Client DLL methods
		public String ActivateLicense() {
			if(this.m_IsDisposed) {
				throw new ObjectDisposedException("KeyActivatorClient");
			}

			String result;

			try {
				if(IntPtr.Size == 8) {
					result = Methods.X64.ActivateLicense();

					this.m_Log = Methods.X64.PopLogContents();
				} else {
					result = Methods.X86.ActivateLicense();

					this.m_Log = Methods.X86.PopLogContents();
				}
			} catch(Exception ex) {
				// Native or marshalling failures surface with the original exception as
				// InnerException. The ObjectDisposedException above sits outside the try and is
				// thrown unwrapped.
				throw new AggregateException("An error occurred while performing the operation.", ex);
			}

			return result;
		}

		public String ActivateLicenseByKey(String key) {
			if(this.m_IsDisposed) {
				throw new ObjectDisposedException("KeyActivatorClient");
			}

			StringBuilder buffer;

			String result;

			try {
				// The capacity of key.Length + 1 leaves room for the appended '\0', so "ABC"
				// becomes four characters ending in a terminator. A null key fails on key.Length
				// and is wrapped below.
				buffer = new StringBuilder(key, (key.Length + 1)); // Add one more character for 'NULL'

				buffer.Append(KeyActivatorClient.ZERO);

				if(IntPtr.Size == 8) {
					result = Methods.X64.ActivateLicenseByKey(buffer);

					this.m_Log = Methods.X64.PopLogContents();
				} else {
					result = Methods.X86.ActivateLicenseByKey(buffer);

					this.m_Log = Methods.X86.PopLogContents();
				}
			} catch(Exception ex) {
				throw new AggregateException("An error occurred while performing the operation.", ex);
			}

			return result;
		}

		public String GetRequestForKey(String key) {
			if(this.m_IsDisposed) {
				throw new ObjectDisposedException("KeyActivatorClient");
			}

			StringBuilder buffer;

			String result;

			try {
				buffer = new StringBuilder(key, (key.Length + 1)); // Add one more character for 'NULL'

				buffer.Append(KeyActivatorClient.ZERO);

				if(IntPtr.Size == 8) {
					result = Methods.X64.GetRequestForKey(buffer);

					this.m_Log = Methods.X64.PopLogContents();
				} else {
					result = Methods.X86.GetRequestForKey(buffer);

					this.m_Log = Methods.X86.PopLogContents();
				}
			} catch(Exception ex) {
				throw new AggregateException("An error occurred while performing the operation.", ex);
			}

			return result;
		}

		public String ActivateLicenseByResponse(Byte[] response) {
			if(this.m_IsDisposed) {
				throw new ObjectDisposedException("KeyActivatorClient");
			}

			String result;

			try {
				// The byte count is passed next to the array. A null response fails here and
				// surfaces as an AggregateException.
				Int32 length = response.Length;

				if(IntPtr.Size == 8) {
					result = Methods.X64.ActivateLicenseByResponse(response, length);

					this.m_Log = Methods.X64.PopLogContents();
				} else {
					result = Methods.X86.ActivateLicenseByResponse(response, length);

					this.m_Log = Methods.X86.PopLogContents();
				}
			} catch(Exception ex) {
				throw new AggregateException("An error occurred while performing the operation.", ex);
			}

			return result;
		}
	}
}
