using System;
using System.Runtime.InteropServices;

namespace DalnoNixLib
{
	/// <summary>
	/// The object the configurator page reaches through window.external; its CloseSession hands
	/// the page's close to the form.
	/// </summary>
	[ComVisible(true)]
	public class TorvavikClose
	{
		private readonly Action m_CloseSession;

		public TorvavikClose(Action closeSession)
		{
			m_CloseSession = closeSession;
		}

		public void CloseSession()
		{
			m_CloseSession();
		}
	}
}
