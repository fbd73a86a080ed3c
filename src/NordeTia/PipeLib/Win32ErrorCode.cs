namespace NordeTia.PipeLib
{
	/// <summary>
	/// Win32 last-error codes that the pipe sender compares Connect's error against.
	/// </summary>
	enum Win32ErrorCode : uint
	{
		ERROR_PIPE_BUSY = 231
	}
}
