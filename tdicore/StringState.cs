using System;
using System.Runtime.InteropServices;

namespace tdicore
{
	/// <summary>
	/// The state of a native string (tdicore.String, std::string, std::wstring): the managed text
	/// and, once asked for, a null-terminated copy in unmanaged memory. The copy stays valid
	/// until the text changes or the string is deleted.
	/// </summary>
	internal sealed unsafe class StringState : IDisposable
	{
		private string m_value;

		private IntPtr m_buffer;

		private bool m_isAnsi;

		internal StringState(string value)
		{
			m_value = value ?? "";
		}

		internal string Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value ?? "";
				this.FreeBuffer();
			}
		}

		/// <summary>
		/// The text as UTF-16, null-terminated.
		/// </summary>
		internal char* CStr()
		{
			if (m_buffer == IntPtr.Zero || m_isAnsi)
			{
				this.FreeBuffer();
				m_buffer = Marshal.StringToHGlobalUni(m_value);
				m_isAnsi = false;
			}
			return (char*)m_buffer.ToPointer();
		}

		/// <summary>
		/// The text in the system code page, null-terminated.
		/// </summary>
		internal sbyte* AnsiCStr()
		{
			if (m_buffer == IntPtr.Zero || !m_isAnsi)
			{
				this.FreeBuffer();
				m_buffer = Marshal.StringToHGlobalAnsi(m_value);
				m_isAnsi = true;
			}
			return (sbyte*)m_buffer.ToPointer();
		}

		private void FreeBuffer()
		{
			if (m_buffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(m_buffer);
				m_buffer = IntPtr.Zero;
			}
		}

		public void Dispose()
		{
			this.FreeBuffer();
		}
	}
}
