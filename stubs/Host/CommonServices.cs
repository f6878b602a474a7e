// Stand-in for the host engineering system: the snap-in context and the project merger that
// carries dragged project objects. Not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
	public interface IFormatStyle { }
	public enum DitherMode { }
	public struct CanPasteResults { }

	public interface IContext : IServiceProvider { }

	/// <summary>Serves registered services and the managers of the HMI types.</summary>
	public class Context : IContext, IExtendedServiceProvider
	{
		private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

		public ManagerHost ManagerHost { get; } = new ManagerHost();

		public void AddService(Type serviceType, object service) => m_Services[serviceType] = service;

		public object GetService(Type serviceType) => m_Services.TryGetValue(serviceType, out var service) ? service : null;
	}

	public class RootObjectInfo
	{
		public RootObjectInfo(HmiObjectHandle handle)
		{
			Handle = handle;
		}

		public HmiObjectHandle Handle { get; }
	}

	public interface IProjectMerger
	{
		IList GetRootObjectInfosDeviceSpecific(HmiObjectHandle device, string typeFilter);
	}

	public interface IProjectMergerDragDrop
	{
		void DropObjects(HmiObjectHandle target, string propertyName, IList rootObjectInfos, DragDropEffects effect);
	}

	/// <summary>Holds the project objects being dragged.</summary>
	public class ProjectMerger : IProjectMerger, IProjectMergerDragDrop
	{
		private readonly List<RootObjectInfo> m_RootObjectInfos = new List<RootObjectInfo>();

		public ProjectMerger(params IHmiObject[] draggedObjects)
		{
			foreach (var draggedObject in draggedObjects)
				m_RootObjectInfos.Add(new RootObjectInfo(draggedObject.Handle));
		}

		public IList GetRootObjectInfosDeviceSpecific(HmiObjectHandle device, string typeFilter) => m_RootObjectInfos;

		/// <summary>Puts the first dropped object's handle into the target's property.</summary>
		public void DropObjects(HmiObjectHandle target, string propertyName, IList rootObjectInfos, DragDropEffects effect)
		{
			if (target.GetHmiBaseObject() is IPropertyTable table && rootObjectInfos.Count > 0)
				table[propertyName] = ((RootObjectInfo)rootObjectInfos[0]).Handle;
		}
	}
}
