using System;

namespace NordeTia.PipeLib
{
	struct SECURITY_DESCRIPTOR
	{
		public byte Revision;
		public byte Sbz1;
		public ushort Control;
		public IntPtr Owner;
		public IntPtr Group;
		public IntPtr Sacl;
		public IntPtr Dacl;
	}
}
