/*
 * Paints a resource row, or an "Unassigned" summary row when no resource is given, using a shared
 * summary bitmap. Each model-backed getter falls back to an empty or zero value while the resource
 * is null. ShallowCopy repeats whichever constructor built the original, and the copy shares the
 * same Resource, which Dispose releases only once.
 */
using System.IO;
using System.Drawing;
using System.Reflection;

using MelmeVex;
using MinoNor;
using IxlaRen;
using DorveNex;
using SymeRix;

namespace WelsaVio.Common.Palette
{
	public class PaintableResource : Paintable
	{
		#region Constants

		/// <summary>
		/// Serves both as the base ID of the unassigned row and as that row's display name.
		/// </summary>
		private const string s_unassigned = "Unassigned";
		private static Bitmap s_resourceBMP;

		static PaintableResource()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.SummaryBody.bmp");
			s_resourceBMP = new Bitmap(stream);
			s_resourceBMP.MakeTransparent(Color.Magenta);
		}

		#endregion Constants

		#region BitmapBody

		/// <summary>
		/// Property used only by ZoomValues class to help compute required cell sizes
		/// </summary>
		public override Bitmap BitmapBody
		{
			get { return s_resourceBMP; }
		}

		#endregion BitmapBody
		#region Model

		private Resource m_resource;

		public Resource Resource
		{
			get { return m_resource; }
			set
			{
				m_resource = value;
				// The ID is read unconditionally, so the setter needs a non-null resource; it
				// moves m_modelID to the new resource's ID.
				m_modelID = m_resource.ID;
			}
		}

		public override ISODateTime DateStart
		{
			get { return ((m_resource == null) ? new ISODateTime() : m_resource.DateStart); }
		}

		public override ISODateTime DateFinish
		{
			get { return ((m_resource == null) ? new ISODateTime() : m_resource.DateFinish); }
		}

		#endregion Model
		#region More members

        public override string DisplayName
		{
			get { return (m_resource == null) ? s_unassigned : m_resource.DisplayName; }
		}
		
		public string DisplayInitials
		{
			get { return (m_resource == null) ? "U" : m_resource.DisplayInitials; }
			// The setter writes through to the resource and needs one to be assigned; only the
			// getter has the "U" fallback.
			set { m_resource.DisplayInitials = value; }
		}
		
        public override int IndentLevel
		{
			// Every resource row, including the unassigned one, sits at indent level 1.
			get { return 1; }
		}

		public double HourlyRate
		{
			get { return (m_resource == null) ? 0 : m_resource.HourlyRate; }
			// Like DisplayInitials, this setter has no null fallback, unlike the getter.
			set { m_resource.HourlyRate = value; }
		}
		
		public override Duration Duration
		{
			get { return (m_resource == null) ? new Duration() : m_resource.Duration; }
		}

		public override Duration Work
		{
			get { return (m_resource == null) ? new Duration() : m_resource.Work; }
		}
		
		public double Cost
		{
			get { return (m_resource == null) ? 0 : m_resource.Cost; }
		} 

		#endregion More members
		#region Dispose

		protected override void Dispose(bool isDisposing)
		{
			// ShallowCopy hands the same Resource instance to the copy, so the resource model is
			// disposed only by the last paintable that shares it.
			if (ReleaseModel() && m_resource != null)
			{
				m_resource.Dispose();
			}
			m_resource = null;

			base.Dispose(isDisposing);
		}
	 
		#endregion Dispose
		#region Constructors

		// Serves as a sort of summary for all tasks in the table.
		public PaintableResource(IWorkspace Workspace, Project project)
			: base(Workspace, project, s_unassigned)
		{
			// A null resource marks this instance as the unassigned row for the rest of its life,
			// unless Resource is assigned later.
			m_resource = null;
		}

		public PaintableResource(IWorkspace Workspace, Project project, Resource resource)
			: base(Workspace, project, resource.ID)
		{
			m_resource = resource;
		}

		#endregion Constructors

		#region ShallowCopy

		public override IPaintable ShallowCopy()
		{
			// With a null resource the unassigned-row constructor is used.
			PaintableResource paintableResource = (m_resource == null)
				? new PaintableResource(m_Workspace, m_project)
				: new PaintableResource(m_Workspace, m_project, m_resource);
			ShareModelWith(paintableResource);

			return paintableResource;
		}

		#endregion ShallowCopy
	}
}
