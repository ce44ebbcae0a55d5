/*
 * Wraps one XML element and gives typed access to ten integer child elements, from CommonFSMS to
 * Libero, each in no namespace and declared to occur exactly once. Nothing is cached in this
 * class: every count, read, add, insert, replace and remove goes straight to the underlying DOM
 * through helpers inherited from the base Node, with the child element name passed as a string.
 * Each constructor links the ten nested collection objects back to this instance. Their
 * enumerators then walk the live DOM by position, using the matching Count property and GetXAt
 * method. Values pass in and out as SchemaInt and are stored in the DOM as text.
 */
using FENRETOR.Libero.DataConverter.Altova.Types;
using FENRETOR.Libero.DataConverter.Altova.Xml;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Every child kind gets the same block of members: static min and max counts, a live count, a
	/// presence test, indexed and cursor-based reads, and add, insert, replace and remove. Only the
	/// element name string differs between blocks, so a change to one block usually has to be made
	/// in all ten.
	/// </summary>
	public class ErrorFlagsType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		/// <summary>
		/// Holds no items of its own; it only keeps the owning element so that a foreach over
		/// MyCommonFSMSs can build an enumerator that reads CommonFSMS children from the DOM. Every
		/// ErrorFlagsType constructor sets Parent before returning, so the reference is in place
		/// before any caller can enumerate.
		/// </summary>
		public class CommonFSMSCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// The owning element, written only through the Parent setter and handed to each new
			/// enumerator.
			/// </summary>
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			/// <summary>
			/// Write-only: there is no getter, so outside code cannot read the owner back from the
			/// collection.
			/// </summary>
			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			/// <summary>
			/// Returns a fresh enumerator positioned before the first item on every call, so two
			/// loops over the same collection never share a position. The strongly typed return
			/// type lets foreach yield SchemaInt without a cast.
			/// </summary>
			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.CommonFSMSEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.CommonFSMSEnumerator(this.myParentErrorFlagsType);
			}

			/// <summary>
			/// Meets the non-generic IEnumerable contract by delegating to the typed overload, so
			/// both routes produce the same enumerator.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Walks CommonFSMS children by position instead of holding a node reference. Each step
		/// asks the parent for the current count, and each read fetches the value at the current
		/// index, so DOM changes made during a loop show up in it.
		/// </summary>
		public class CommonFSMSEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Zero-based position of the current item; -1 means before the first item, the state
			/// set by the constructor and by Reset.
			/// </summary>
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			/// <summary>
			/// Starts at -1 so that the first MoveNext lands on index 0.
			/// </summary>
			public CommonFSMSEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			/// <summary>
			/// Setting the index back to -1 makes the next MoveNext start again at index 0; no
			/// other state needs clearing.
			/// </summary>
			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// Increments first, then tests the new index against the live count. With one
			/// CommonFSMS child, -1 becomes 0 and 0 &lt; 1 gives true; the next call makes 1, and 1
			/// &lt; 1 gives false. Further calls keep raising the index and keep returning false.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.CommonFSMSCount;
			}

			/// <summary>
			/// Meant to be read only after MoveNext has returned true. Each read builds a new
			/// SchemaInt through GetCommonFSMSAt with the current index, so reading it twice
			/// produces two separate objects.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetCommonFSMSAt(this.myIndex);
				}
			}

			/// <summary>
			/// Returns the typed Current as object for non-generic consumers.
			/// </summary>
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Same pattern as the CommonFSMS collection, but for StatusBlock children; foreach over
		/// MyStatusBlocks relies on Parent having been set by the constructor.
		/// </summary>
		public class StatusBlockCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.StatusBlockEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.StatusBlockEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Position-based walk over StatusBlock children; nothing is copied up front, so the number
		/// of steps follows the DOM as it stands at each MoveNext.
		/// </summary>
		public class StatusBlockEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public StatusBlockEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// With two StatusBlock children, the calls return true at index 0 and index 1, then
			/// false at index 2, because StatusBlockCount is re-read on every call.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.StatusBlockCount;
			}

			/// <summary>
			/// Valid after a MoveNext that returned true; delegates to GetStatusBlockAt(myIndex)
			/// and returns a new SchemaInt each time.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetStatusBlockAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over HoltekLCDRTCRAM children; it stores only the owner, and each
		/// GetEnumerator call starts a new walk.
		/// </summary>
		public class HoltekLCDRTCRAMCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.HoltekLCDRTCRAMEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.HoltekLCDRTCRAMEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Reads HoltekLCDRTCRAM values one index at a time through the parent's count and indexed
		/// getter.
		/// </summary>
		public class HoltekLCDRTCRAMEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public HoltekLCDRTCRAMEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// When no HoltekLCDRTCRAM child exists, the first call moves -1 to 0 and compares it
			/// with a count of 0, so a foreach body never runs.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.HoltekLCDRTCRAMCount;
			}

			/// <summary>
			/// Rebuilds the value from the DOM on each read through GetHoltekLCDRTCRAMAt; it is not
			/// cached between reads.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetHoltekLCDRTCRAMAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over Measurement children. It holds only the owning element, which the
		/// constructor assigns through Parent.
		/// </summary>
		public class MeasurementCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MeasurementEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MeasurementEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Index-based walk over Measurement children; both the end test and each value come from
		/// the parent at the moment they are asked for.
		/// </summary>
		public class MeasurementEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public MeasurementEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// The increment comes before the comparison, which is why the starting index is -1:
			/// after Reset, one call reaches index 0.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.MeasurementCount;
			}

			/// <summary>
			/// Delegates to GetMeasurementAt with the current index. Before the first successful
			/// MoveNext the index is still -1, so read it only inside the loop body.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetMeasurementAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over UserInterface children; enumeration is always delegated to a new
		/// UserInterfaceEnumerator.
		/// </summary>
		public class UserInterfaceCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.UserInterfaceEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.UserInterfaceEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Walks UserInterface children through UserInterfaceCount and GetUserInterfaceAt. Removing
		/// a child during the loop shifts later children down one index, so the next step skips
		/// one.
		/// </summary>
		public class UserInterfaceEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public UserInterfaceEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// For example, with three children, removing index 0 while Current is at 0 makes
			/// MoveNext go to index 1, which now holds the former third child.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.UserInterfaceCount;
			}

			/// <summary>
			/// Each read produces a new SchemaInt built from the DOM through GetUserInterfaceAt.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetUserInterfaceAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over Massstorage children, linked to the owner by Altova_AdjustDOM.
		/// </summary>
		public class MassstorageCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MassstorageEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MassstorageEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Position-based walk over Massstorage children, driven by MassstorageCount and
		/// GetMassstorageAt.
		/// </summary>
		public class MassstorageEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public MassstorageEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// Compares against MassstorageCount, which counts DOM children on every call, so each
			/// step costs one scan of the element's children.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.MassstorageCount;
			}

			/// <summary>
			/// Reads through GetMassstorageAt(myIndex); the value object is new on each access.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetMassstorageAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over Filesystem children; it only forwards the stored owner to each new
		/// enumerator.
		/// </summary>
		public class FilesystemCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.FilesystemEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.FilesystemEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Walks Filesystem children by index through the parent's live count and indexed getter.
		/// </summary>
		public class FilesystemEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FilesystemEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// Adding a Filesystem child during a loop raises the count, so the loop also visits
			/// the new child if it lands at a later index.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.FilesystemCount;
			}

			/// <summary>
			/// Delegates to GetFilesystemAt with the current position; read it only after MoveNext
			/// returned true.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetFilesystemAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over USBDevice children, bound to its owner by the constructor through
		/// Parent.
		/// </summary>
		public class USBDeviceCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.USBDeviceEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.USBDeviceEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Index-based walk over USBDevice children, with no snapshot taken at the start.
		/// </summary>
		public class USBDeviceEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public USBDeviceEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// The count is re-read each step; with one USBDevice child the loop runs exactly once.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.USBDeviceCount;
			}

			/// <summary>
			/// Builds a new SchemaInt from the USBDevice child at the current index.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetUSBDeviceAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over PortDocForm children; it stores the owner only and holds no values.
		/// </summary>
		public class PortDocFormCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.PortDocFormEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.PortDocFormEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Walks PortDocForm children through PortDocFormCount and GetPortDocFormAt.
		/// </summary>
		public class PortDocFormEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public PortDocFormEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// After the end has been reached, Reset is the only way back to the start; without it,
			/// further calls keep returning false.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.PortDocFormCount;
			}

			/// <summary>
			/// Reads the PortDocForm value at the current index through the parent each time.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetPortDocFormAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// Enumerable view over Libero children, the last of the ten kinds, wired up in
		/// Altova_AdjustDOM like the others.
		/// </summary>
		public class LiberoCollection : System.Collections.IEnumerable
		{
			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType Parent
			{
				set
				{
					this.myParentErrorFlagsType = value;
				}
			}

			public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.LiberoEnumerator GetEnumerator()
			{
				return new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.LiberoEnumerator(this.myParentErrorFlagsType);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}

		/// <summary>
		/// Walks Libero children by position through the parent's count and indexed getter.
		/// </summary>
		public class LiberoEnumerator : System.Collections.IEnumerator
		{
			private int myIndex;

			private FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType myParentErrorFlagsType;

			public LiberoEnumerator(FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType par)
			{
				this.myParentErrorFlagsType = par;
				this.myIndex = -1;
			}

			public void Reset()
			{
				this.myIndex = -1;
			}

			/// <summary>
			/// Moves the index up by one and reports whether it is still below the current
			/// LiberoCount.
			/// </summary>
			public bool MoveNext()
			{
				this.myIndex++;
				return this.myIndex < this.myParentErrorFlagsType.LiberoCount;
			}

			/// <summary>
			/// Returns a new SchemaInt for the Libero child at myIndex through GetLiberoAt.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return this.myParentErrorFlagsType.GetLiberoAt(this.myIndex);
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}
		}

		/// <summary>
		/// These collection fields are created by field initializers, which in C# run before the
		/// base constructor. They therefore already exist when a constructor body calls
		/// Altova_AdjustDOM to set their Parent. The fields are public and can be reassigned; a
		/// replacement collection has no owner until its Parent is set.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.CommonFSMSCollection MyCommonFSMSs = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.CommonFSMSCollection();

		/// <summary>
		/// Collection for the StatusBlock children; its Parent is assigned in Altova_AdjustDOM.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.StatusBlockCollection MyStatusBlocks = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.StatusBlockCollection();

		/// <summary>
		/// Collection for the HoltekLCDRTCRAM children, linked to this instance during
		/// construction.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.HoltekLCDRTCRAMCollection MyHoltekLCDRTCRAMs = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.HoltekLCDRTCRAMCollection();

		/// <summary>
		/// Collection for the Measurement children; enumerating it reads the DOM directly.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MeasurementCollection MyMeasurements = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MeasurementCollection();

		/// <summary>
		/// Collection for the UserInterface children, tied to this instance by Altova_AdjustDOM.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.UserInterfaceCollection MyUserInterfaces = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.UserInterfaceCollection();

		/// <summary>
		/// Collection for the Massstorage children; it carries only a reference back to this
		/// element.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MassstorageCollection MyMassstorages = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.MassstorageCollection();

		/// <summary>
		/// Collection for the Filesystem children, enumerated through FilesystemEnumerator.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.FilesystemCollection MyFilesystems = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.FilesystemCollection();

		/// <summary>
		/// Collection for the USBDevice children, enumerated through USBDeviceEnumerator.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.USBDeviceCollection MyUSBDevices = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.USBDeviceCollection();

		/// <summary>
		/// Collection for the PortDocForm children, linked back to this instance during
		/// construction.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.PortDocFormCollection MyPortDocForms = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.PortDocFormCollection();

		/// <summary>
		/// Collection for the Libero children, the last one Altova_AdjustDOM wires up.
		/// </summary>
		public FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.LiberoCollection MyLiberos = new FENRETOR.Libero.DataConverter.LoggerData.ErrorFlagsType.LiberoCollection();

		/// <summary>
		/// Overrides the base hook by handing every child of the ten known kinds, one kind after
		/// another in declaration order, to the base InternalAdjustPrefix with true. Each loop is a
		/// cursor walk: take the first matching element, step to the next matching one after the
		/// current node, and stop at null. Children with any other name are not visited. A new
		/// child kind needs its own loop here.
		/// </summary>
		public override void AdjustPrefix()
		{
			// Matches with an empty namespace URI, the same one every accessor in this class uses,
			// so elements in some other namespace are skipped.
			for (System.Xml.XmlNode xmlNode = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS"); xmlNode != null; xmlNode = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", xmlNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode, true);
			}
			// The StatusBlock walk starts only after every CommonFSMS child has been handled; the
			// kinds are processed as separate groups, not in document order.
			for (System.Xml.XmlNode xmlNode2 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock"); xmlNode2 != null; xmlNode2 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", xmlNode2))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode2, true);
			}
			for (System.Xml.XmlNode xmlNode3 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM"); xmlNode3 != null; xmlNode3 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", xmlNode3))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode3, true);
			}
			// Each loop variable is passed back to GetDomNextChild, so the walk continues from the
			// node just processed rather than from the start.
			for (System.Xml.XmlNode xmlNode4 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement"); xmlNode4 != null; xmlNode4 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", xmlNode4))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode4, true);
			}
			for (System.Xml.XmlNode xmlNode5 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface"); xmlNode5 != null; xmlNode5 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", xmlNode5))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode5, true);
			}
			for (System.Xml.XmlNode xmlNode6 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage"); xmlNode6 != null; xmlNode6 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", xmlNode6))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode6, true);
			}
			for (System.Xml.XmlNode xmlNode7 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem"); xmlNode7 != null; xmlNode7 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", xmlNode7))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode7, true);
			}
			for (System.Xml.XmlNode xmlNode8 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice"); xmlNode8 != null; xmlNode8 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", xmlNode8))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode8, true);
			}
			for (System.Xml.XmlNode xmlNode9 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm"); xmlNode9 != null; xmlNode9 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", xmlNode9))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode9, true);
			}
			// Libero children are handled last; after this loop every child of the ten kinds has
			// been passed to InternalAdjustPrefix once.
			for (System.Xml.XmlNode xmlNode10 = base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero"); xmlNode10 != null; xmlNode10 = base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", xmlNode10))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(xmlNode10, true);
			}
		}

		/// <summary>
		/// Points every collection back at this instance. Each constructor calls it after the base
		/// constructor has attached the DOM node, so enumerators created later find a fully built
		/// owner. A collection left out here would hand its enumerators a null owner.
		/// </summary>
		private void Altova_AdjustDOM()
		{
			this.MyCommonFSMSs.Parent = this;
			this.MyStatusBlocks.Parent = this;
			this.MyHoltekLCDRTCRAMs.Parent = this;
			this.MyMeasurements.Parent = this;
			this.MyUserInterfaces.Parent = this;
			this.MyMassstorages.Parent = this;
			this.MyFilesystems.Parent = this;
			this.MyUSBDevices.Parent = this;
			this.MyPortDocForms.Parent = this;
			this.MyLiberos.Parent = this;
		}

		/// <summary>
		/// Wraps a node taken from the given XmlDocument through the base constructor, then links
		/// the collections.
		/// </summary>
		public ErrorFlagsType(System.Xml.XmlDocument domDoc) : base(domDoc)
		{
			this.Altova_AdjustDOM();
		}

		/// <summary>
		/// Wraps an existing DOM node; all later reads and writes act on that node's children.
		/// </summary>
		public ErrorFlagsType(System.Xml.XmlNode node) : base(node)
		{
			this.Altova_AdjustDOM();
		}

		/// <summary>
		/// Builds a wrapper from another library Node through the base constructor; the collections
		/// are then linked to the new wrapper, not to the source.
		/// </summary>
		public ErrorFlagsType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node)
		{
			this.Altova_AdjustDOM();
		}

		/// <summary>
		/// Creates a new element with the given name, namespace and prefix in the library document
		/// through the base constructor, then links the collections. The child accessors still use
		/// an empty namespace for children, whatever namespaceURI the parent gets.
		/// </summary>
		public ErrorFlagsType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string newNodeName, string namespaceURI, string prefix) : base(altovaDocument, newNodeName, namespaceURI, prefix)
		{
			this.Altova_AdjustDOM();
		}

		/// <summary>
		/// Writes a type attribute in the XML Schema instance namespace with the value ErrorFlags,
		/// the standard xsi:type marker. The cast requires the wrapped DOM node to be an element;
		/// any other node kind throws InvalidCastException. If the attribute already exists,
		/// XmlElement.SetAttribute overwrites its value.
		/// </summary>
		public void SetXsiType()
		{
			System.Xml.XmlElement xmlElement = (System.Xml.XmlElement)this.domNode;
			xmlElement.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "ErrorFlags");
		}

		/// <summary>
		/// Schema lower bound for CommonFSMS, a constant 1. The remove methods in this class do not
		/// check it, so a caller can drop below it.
		/// </summary>
		public static int GetCommonFSMSMinCount()
		{
			return 1;
		}

		public static int CommonFSMSMinCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Schema upper bound, also 1. AddCommonFSMS and InsertCommonFSMSAt do not consult it.
		/// </summary>
		public static int GetCommonFSMSMaxCount()
		{
			return 1;
		}

		public static int CommonFSMSMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts matching CommonFSMS elements by asking the base class on every call; the property
		/// below does the same, so neither form is cheaper and neither is cached.
		/// </summary>
		public int GetCommonFSMSCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS");
		}

		public int CommonFSMSCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS");
			}
		}

		/// <summary>
		/// Presence test through the base HasDomChild, not through a count comparison.
		/// </summary>
		public bool HasCommonFSMS()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS");
		}

		/// <summary>
		/// Only constructs an unattached SchemaInt through its parameterless constructor. The DOM
		/// is untouched until the value is passed to AddCommonFSMS or InsertCommonFSMSAt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewCommonFSMS()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Finds the index-th CommonFSMS element, counting zero-based among elements of that name
		/// only, reads its value through GetDomNodeValue and wraps that text in a new SchemaInt.
		/// For example, index 0 is the first CommonFSMS element even if other children come before
		/// it. The result is a separate value, and changing it does not write back to the DOM.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCommonFSMSAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", index)));
		}

		/// <summary>
		/// Starting point of a cursor walk over CommonFSMS elements. Pair it with
		/// GetAdvancedCommonFSMSCursor and stop at null, as AdjustPrefix does.
		/// </summary>
		public System.Xml.XmlNode GetStartingCommonFSMSCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS");
		}

		/// <summary>
		/// Moves from curNode to the next CommonFSMS element after it; other element names in
		/// between are skipped.
		/// </summary>
		public System.Xml.XmlNode GetAdvancedCommonFSMSCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", curNode);
		}

		/// <summary>
		/// Reads the cursor node's InnerText directly, unlike GetCommonFSMSAt, which goes through
		/// GetDomNodeValue. A null cursor, which a finished walk leaves behind, is rejected with
		/// the library XmlException rather than a NullReferenceException.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCommonFSMSValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		/// <summary>
		/// Shortcut for index 0; with a maximum of one occurrence, this is the only CommonFSMS
		/// value expected.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCommonFSMS()
		{
			return this.GetCommonFSMSAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt CommonFSMS
		{
			get
			{
				return this.GetCommonFSMSAt(0);
			}
		}

		/// <summary>
		/// Removes the index-th CommonFSMS element through the base RemoveDomChildAt; later
		/// CommonFSMS elements move down one index.
		/// </summary>
		public void RemoveCommonFSMSAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", index);
		}

		/// <summary>
		/// Removes the first CommonFSMS element only; any further ones stay.
		/// </summary>
		public void RemoveCommonFSMS()
		{
			this.RemoveCommonFSMSAt(0);
		}

		/// <summary>
		/// Passes newValue.ToString() as element text to AppendDomChild and returns the node it
		/// creates. A SchemaInt whose IsNull is true adds nothing and returns null, so callers that
		/// use the returned node must check for that. Calling it twice leaves two CommonFSMS
		/// elements, because the maximum count is not checked.
		/// </summary>
		public System.Xml.XmlNode AddCommonFSMS(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", newValue.ToString());
			}
			return null;
		}

		/// <summary>
		/// Skips null values just as AddCommonFSMS does, but silently: with no return value, the
		/// caller cannot tell whether anything was inserted.
		/// </summary>
		public void InsertCommonFSMSAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Unlike Add and Insert, there is no IsNull check: the value's ToString() is always passed
		/// on to ReplaceDomChildAt.
		/// </summary>
		public void ReplaceCommonFSMSAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CommonFSMS", index, newValue.ToString());
		}

		/// <summary>
		/// StatusBlock lower bound, constant 1, exposed both as a method and as a property with the
		/// same value.
		/// </summary>
		public static int GetStatusBlockMinCount()
		{
			return 1;
		}

		public static int StatusBlockMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetStatusBlockMaxCount()
		{
			return 1;
		}

		public static int StatusBlockMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Live count of StatusBlock elements, recounted on every call; StatusBlockEnumerator uses
		/// the property form on each step.
		/// </summary>
		public int GetStatusBlockCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock");
		}

		public int StatusBlockCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock");
			}
		}

		/// <summary>
		/// True when the element has at least one StatusBlock child.
		/// </summary>
		public bool HasStatusBlock()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewStatusBlock()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Reads the index-th StatusBlock element (zero-based, StatusBlock elements only) through
		/// GetDomNodeValue and returns it as a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStatusBlockAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", index)));
		}

		/// <summary>
		/// First StatusBlock element, the start of a cursor walk that GetAdvancedStatusBlockCursor
		/// continues.
		/// </summary>
		public System.Xml.XmlNode GetStartingStatusBlockCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock");
		}

		public System.Xml.XmlNode GetAdvancedStatusBlockCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", curNode);
		}

		/// <summary>
		/// Takes the text straight from the cursor node. Passing the null that ends a walk throws
		/// XmlException with the message shown.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStatusBlockValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStatusBlock()
		{
			return this.GetStatusBlockAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt StatusBlock
		{
			get
			{
				return this.GetStatusBlockAt(0);
			}
		}

		/// <summary>
		/// Removes by position among StatusBlock elements only; the index does not count other
		/// children.
		/// </summary>
		public void RemoveStatusBlockAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", index);
		}

		public void RemoveStatusBlock()
		{
			this.RemoveStatusBlockAt(0);
		}

		/// <summary>
		/// Appends only when newValue is not null; otherwise returns null and leaves the DOM
		/// unchanged.
		/// </summary>
		public System.Xml.XmlNode AddStatusBlock(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", newValue.ToString());
			}
			return null;
		}

		/// <summary>
		/// Inserts at index among StatusBlock elements; a null value is dropped without notice.
		/// </summary>
		public void InsertStatusBlockAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the StatusBlock element at index with newValue's text, with no null check
		/// first.
		/// </summary>
		public void ReplaceStatusBlockAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StatusBlock", index, newValue.ToString());
		}

		/// <summary>
		/// HoltekLCDRTCRAM lower bound, constant 1; the upper bound below is also 1, so exactly one
		/// element is expected.
		/// </summary>
		public static int GetHoltekLCDRTCRAMMinCount()
		{
			return 1;
		}

		public static int HoltekLCDRTCRAMMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetHoltekLCDRTCRAMMaxCount()
		{
			return 1;
		}

		public static int HoltekLCDRTCRAMMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts HoltekLCDRTCRAM elements in the DOM each time it is called.
		/// </summary>
		public int GetHoltekLCDRTCRAMCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM");
		}

		public int HoltekLCDRTCRAMCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM");
			}
		}

		public bool HasHoltekLCDRTCRAM()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewHoltekLCDRTCRAM()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Wraps the value of the index-th HoltekLCDRTCRAM element in a new SchemaInt; behaviour
		/// for an index at or past the count rests on the base GetDomChildAt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetHoltekLCDRTCRAMAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", index)));
		}

		public System.Xml.XmlNode GetStartingHoltekLCDRTCRAMCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM");
		}

		public System.Xml.XmlNode GetAdvancedHoltekLCDRTCRAMCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", curNode);
		}

		/// <summary>
		/// Throws XmlException for a null cursor; otherwise parses the node's InnerText into a
		/// SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetHoltekLCDRTCRAMValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		/// <summary>
		/// Reads the first HoltekLCDRTCRAM element through index 0.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetHoltekLCDRTCRAM()
		{
			return this.GetHoltekLCDRTCRAMAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt HoltekLCDRTCRAM
		{
			get
			{
				return this.GetHoltekLCDRTCRAMAt(0);
			}
		}

		public void RemoveHoltekLCDRTCRAMAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", index);
		}

		public void RemoveHoltekLCDRTCRAM()
		{
			this.RemoveHoltekLCDRTCRAMAt(0);
		}

		/// <summary>
		/// Returns the new node when a value was appended, or null when newValue reported IsNull.
		/// </summary>
		public System.Xml.XmlNode AddHoltekLCDRTCRAM(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", newValue.ToString());
			}
			return null;
		}

		public void InsertHoltekLCDRTCRAMAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Always writes newValue.ToString() to the element at index, even for a value that reports
		/// IsNull.
		/// </summary>
		public void ReplaceHoltekLCDRTCRAMAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HoltekLCDRTCRAM", index, newValue.ToString());
		}

		/// <summary>
		/// Measurement lower bound of 1; like the other bounds in this class, it is a constant not
		/// read by the mutating methods.
		/// </summary>
		public static int GetMeasurementMinCount()
		{
			return 1;
		}

		public static int MeasurementMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetMeasurementMaxCount()
		{
			return 1;
		}

		public static int MeasurementMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Recounted from the DOM on every call; MeasurementEnumerator calls the property form once
		/// per step.
		/// </summary>
		public int GetMeasurementCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement");
		}

		public int MeasurementCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement");
			}
		}

		public bool HasMeasurement()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewMeasurement()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Reads the index-th Measurement element through GetDomNodeValue and returns a new
		/// SchemaInt, detached from the DOM.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMeasurementAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", index)));
		}

		public System.Xml.XmlNode GetStartingMeasurementCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement");
		}

		public System.Xml.XmlNode GetAdvancedMeasurementCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", curNode);
		}

		/// <summary>
		/// Cursor read using InnerText; a null cursor throws XmlException.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMeasurementValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMeasurement()
		{
			return this.GetMeasurementAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Measurement
		{
			get
			{
				return this.GetMeasurementAt(0);
			}
		}

		/// <summary>
		/// Removing index 0 when two Measurement elements exist leaves one, which is then at index
		/// 0.
		/// </summary>
		public void RemoveMeasurementAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", index);
		}

		public void RemoveMeasurement()
		{
			this.RemoveMeasurementAt(0);
		}

		/// <summary>
		/// Appends a Measurement element holding newValue's text; a null value is skipped and null
		/// is returned.
		/// </summary>
		public System.Xml.XmlNode AddMeasurement(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", newValue.ToString());
			}
			return null;
		}

		/// <summary>
		/// Silent skip on a null value, the same as the other Insert methods.
		/// </summary>
		public void InsertMeasurementAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull guard: the replacement text is taken from newValue.ToString() unconditionally.
		/// </summary>
		public void ReplaceMeasurementAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Measurement", index, newValue.ToString());
		}

		/// <summary>
		/// UserInterface lower bound, constant 1.
		/// </summary>
		public static int GetUserInterfaceMinCount()
		{
			return 1;
		}

		public static int UserInterfaceMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetUserInterfaceMaxCount()
		{
			return 1;
		}

		public static int UserInterfaceMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Live count of UserInterface elements, asked of the base class on each call.
		/// </summary>
		public int GetUserInterfaceCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface");
		}

		public int UserInterfaceCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface");
			}
		}

		public bool HasUserInterface()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewUserInterface()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Returns a new SchemaInt built from the index-th UserInterface element's value; the index
		/// counts UserInterface elements only.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUserInterfaceAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", index)));
		}

		public System.Xml.XmlNode GetStartingUserInterfaceCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface");
		}

		public System.Xml.XmlNode GetAdvancedUserInterfaceCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", curNode);
		}

		/// <summary>
		/// Reads InnerText at the cursor; the null check turns an exhausted cursor into an
		/// XmlException.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUserInterfaceValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUserInterface()
		{
			return this.GetUserInterfaceAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt UserInterface
		{
			get
			{
				return this.GetUserInterfaceAt(0);
			}
		}

		public void RemoveUserInterfaceAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", index);
		}

		public void RemoveUserInterface()
		{
			this.RemoveUserInterfaceAt(0);
		}

		/// <summary>
		/// Returns the appended node, or null when newValue.IsNull() is true and nothing was added.
		/// </summary>
		public System.Xml.XmlNode AddUserInterface(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", newValue.ToString());
			}
			return null;
		}

		public void InsertUserInterfaceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes newValue's text over the UserInterface element at index with no null check.
		/// </summary>
		public void ReplaceUserInterfaceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "UserInterface", index, newValue.ToString());
		}

		/// <summary>
		/// Massstorage lower bound, constant 1.
		/// </summary>
		public static int GetMassstorageMinCount()
		{
			return 1;
		}

		public static int MassstorageMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetMassstorageMaxCount()
		{
			return 1;
		}

		public static int MassstorageMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts Massstorage elements by querying the DOM each time.
		/// </summary>
		public int GetMassstorageCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage");
		}

		public int MassstorageCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage");
			}
		}

		public bool HasMassstorage()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewMassstorage()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Wraps the index-th Massstorage element's value in a new SchemaInt; later DOM edits do
		/// not change a value already returned.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMassstorageAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", index)));
		}

		public System.Xml.XmlNode GetStartingMassstorageCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage");
		}

		public System.Xml.XmlNode GetAdvancedMassstorageCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", curNode);
		}

		/// <summary>
		/// Null cursor gives XmlException; otherwise the node's InnerText becomes the SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMassstorageValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMassstorage()
		{
			return this.GetMassstorageAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Massstorage
		{
			get
			{
				return this.GetMassstorageAt(0);
			}
		}

		public void RemoveMassstorageAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", index);
		}

		public void RemoveMassstorage()
		{
			this.RemoveMassstorageAt(0);
		}

		/// <summary>
		/// Appends only non-null values and returns the created node; null values return null.
		/// </summary>
		public System.Xml.XmlNode AddMassstorage(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", newValue.ToString());
			}
			return null;
		}

		public void InsertMassstorageAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replacement at index without an IsNull check.
		/// </summary>
		public void ReplaceMassstorageAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Massstorage", index, newValue.ToString());
		}

		/// <summary>
		/// Filesystem lower bound, constant 1.
		/// </summary>
		public static int GetFilesystemMinCount()
		{
			return 1;
		}

		public static int FilesystemMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetFilesystemMaxCount()
		{
			return 1;
		}

		public static int FilesystemMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Live Filesystem element count; it changes immediately after Add, Insert or Remove.
		/// </summary>
		public int GetFilesystemCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem");
		}

		public int FilesystemCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem");
			}
		}

		public bool HasFilesystem()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewFilesystem()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Returns the index-th Filesystem element's value as a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetFilesystemAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", index)));
		}

		public System.Xml.XmlNode GetStartingFilesystemCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem");
		}

		public System.Xml.XmlNode GetAdvancedFilesystemCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", curNode);
		}

		/// <summary>
		/// Cursor-based read from InnerText; a null cursor throws XmlException.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetFilesystemValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetFilesystem()
		{
			return this.GetFilesystemAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Filesystem
		{
			get
			{
				return this.GetFilesystemAt(0);
			}
		}

		public void RemoveFilesystemAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", index);
		}

		public void RemoveFilesystem()
		{
			this.RemoveFilesystemAt(0);
		}

		/// <summary>
		/// Appends a Filesystem element for a non-null value and returns it; returns null
		/// otherwise.
		/// </summary>
		public System.Xml.XmlNode AddFilesystem(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", newValue.ToString());
			}
			return null;
		}

		public void InsertFilesystemAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Unconditional replacement using newValue.ToString().
		/// </summary>
		public void ReplaceFilesystemAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filesystem", index, newValue.ToString());
		}

		/// <summary>
		/// USBDevice lower bound, constant 1.
		/// </summary>
		public static int GetUSBDeviceMinCount()
		{
			return 1;
		}

		public static int USBDeviceMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetUSBDeviceMaxCount()
		{
			return 1;
		}

		public static int USBDeviceMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts USBDevice elements through the base DomChildCount each time.
		/// </summary>
		public int GetUSBDeviceCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice");
		}

		public int USBDeviceCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice");
			}
		}

		public bool HasUSBDevice()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewUSBDevice()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Reads the index-th USBDevice element (zero-based) and returns its value as a new
		/// SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUSBDeviceAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", index)));
		}

		public System.Xml.XmlNode GetStartingUSBDeviceCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice");
		}

		public System.Xml.XmlNode GetAdvancedUSBDeviceCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", curNode);
		}

		/// <summary>
		/// Throws XmlException for a null cursor, otherwise parses InnerText.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUSBDeviceValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetUSBDevice()
		{
			return this.GetUSBDeviceAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt USBDevice
		{
			get
			{
				return this.GetUSBDeviceAt(0);
			}
		}

		public void RemoveUSBDeviceAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", index);
		}

		public void RemoveUSBDevice()
		{
			this.RemoveUSBDeviceAt(0);
		}

		/// <summary>
		/// Null values add nothing and yield null; otherwise returns the appended USBDevice node.
		/// </summary>
		public System.Xml.XmlNode AddUSBDevice(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", newValue.ToString());
			}
			return null;
		}

		public void InsertUSBDeviceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces without first checking IsNull.
		/// </summary>
		public void ReplaceUSBDeviceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "USBDevice", index, newValue.ToString());
		}

		/// <summary>
		/// PortDocForm lower bound, constant 1.
		/// </summary>
		public static int GetPortDocFormMinCount()
		{
			return 1;
		}

		public static int PortDocFormMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetPortDocFormMaxCount()
		{
			return 1;
		}

		public static int PortDocFormMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts PortDocForm elements live from the DOM.
		/// </summary>
		public int GetPortDocFormCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm");
		}

		public int PortDocFormCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm");
			}
		}

		public bool HasPortDocForm()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewPortDocForm()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Builds a new SchemaInt from the index-th PortDocForm element's value.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetPortDocFormAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", index)));
		}

		public System.Xml.XmlNode GetStartingPortDocFormCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm");
		}

		public System.Xml.XmlNode GetAdvancedPortDocFormCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", curNode);
		}

		/// <summary>
		/// Null cursor gives XmlException; otherwise reads the node's InnerText.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetPortDocFormValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetPortDocForm()
		{
			return this.GetPortDocFormAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt PortDocForm
		{
			get
			{
				return this.GetPortDocFormAt(0);
			}
		}

		public void RemovePortDocFormAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", index);
		}

		public void RemovePortDocForm()
		{
			this.RemovePortDocFormAt(0);
		}

		/// <summary>
		/// Appends a PortDocForm element for a non-null value and returns it; returns null for a
		/// null value.
		/// </summary>
		public System.Xml.XmlNode AddPortDocForm(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", newValue.ToString());
			}
			return null;
		}

		public void InsertPortDocFormAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the PortDocForm text at index regardless of IsNull.
		/// </summary>
		public void ReplacePortDocFormAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "PortDocForm", index, newValue.ToString());
		}

		/// <summary>
		/// Libero lower bound, constant 1.
		/// </summary>
		public static int GetLiberoMinCount()
		{
			return 1;
		}

		public static int LiberoMinCount
		{
			get
			{
				return 1;
			}
		}

		public static int GetLiberoMaxCount()
		{
			return 1;
		}

		public static int LiberoMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Live count of Libero elements; LiberoEnumerator relies on this being current at each
		/// step.
		/// </summary>
		public int GetLiberoCount()
		{
			return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero");
		}

		public int LiberoCount
		{
			get
			{
				return base.DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero");
			}
		}

		public bool HasLibero()
		{
			return base.HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero");
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewLibero()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Returns the index-th Libero element's value as a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLiberoAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(base.GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", index)));
		}

		public System.Xml.XmlNode GetStartingLiberoCursor()
		{
			return base.GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero");
		}

		public System.Xml.XmlNode GetAdvancedLiberoCursor(System.Xml.XmlNode curNode)
		{
			return base.GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", curNode);
		}

		/// <summary>
		/// A null cursor throws XmlException; otherwise the node's InnerText becomes the SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLiberoValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Value specified by cursor does not exist.");
			}
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLibero()
		{
			return this.GetLiberoAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Libero
		{
			get
			{
				return this.GetLiberoAt(0);
			}
		}

		public void RemoveLiberoAt(int index)
		{
			base.RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", index);
		}

		public void RemoveLibero()
		{
			this.RemoveLiberoAt(0);
		}

		/// <summary>
		/// Returns the appended Libero node, or null when the value reported IsNull and nothing was
		/// added.
		/// </summary>
		public System.Xml.XmlNode AddLibero(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return base.AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", newValue.ToString());
			}
			return null;
		}

		public void InsertLiberoAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				base.InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the Libero element at index with newValue's text and performs no null check.
		/// </summary>
		public void ReplaceLiberoAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			base.ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Libero", index, newValue.ToString());
		}
	}
}
