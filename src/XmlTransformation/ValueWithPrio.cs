using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation {
    /// <summary>
    /// Dataset object to store a value for the deepCopy.
    /// </summary>
    public struct ValueWithPrio {
		#region private fields
		private String m_value;
		private int m_prio;
		#endregion // private fields

		#region Public
		#region Properties

		/// <summary>
		/// Getter and setter method for the value that should be stored.
		/// </summary>
		public String Value {
			// Value and Priority are plain fields with no checks.
			get { return this.m_value; }
			set { this.m_value = value; }
		}

		/// <summary>
		/// Getter and setter method for the priority value.
		/// </summary>
		public int Priority {
			get { return this.m_prio; }
			set { this.m_prio = value; }
		}
		#endregion

		/// <summary>
		/// Overrides the standart ToString() method to print the value.
		/// </summary>
		public override string ToString() {
			// Returns Value, so a default instance prints null.
			return m_value;
		}
		#endregion
	}
}
