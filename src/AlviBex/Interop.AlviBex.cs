/*
 * COM connection-point event plumbing: the provider stores a container and looks up the connection
 * point for one event interface, identified by a GUID, and keeps a list of sink helpers. Init must
 * run before the connection point or list is used, because the constructor only stores the
 * container.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlviBex
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IZenlanoChangeImageEvents_SinkHelper : _IZenlanoChangeImageEvents
	{
		/// <summary>
		/// Starts at zero.
		/// </summary>
		public int m_dwCookie;

		internal _IZenlanoChangeImageEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IZenlanoChangeImageEvents_EventProvider : _IZenlanoChangeImageEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			// The 16 bytes form the interface GUID passed to FindConnectionPoint.
			Guid guid = new Guid(new byte[] { 47, 88, 79, 27, 249, 121, 213, 17, 142, 56, 0, 2, 68, 4, 120, 123 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		public _IZenlanoChangeImageEvents_EventProvider(object pContainer)
		{
			// Throws InvalidCastException if pContainer does not implement
			// IConnectionPointContainer.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		public void Dispose()
		{
			Finalize();
			// Keeps the runtime from finalizing this object again after Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
