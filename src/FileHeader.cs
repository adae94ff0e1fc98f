using System;

internal sealed class FileHeader
{
	private FileNode parent;

	private int count;

	private uint flags;

	private uint offset;

	private uint length;

	private uint checksum;

	private uint size;

	public FileNode Parent()
	{
		return parent;
	}

	public void Parent(FileNode value)
	{
		parent = value;
	}

	public int Count()
	{
		return count;
	}

	public void Count(int value)
	{
		count = value;
	}

	public uint Flags()
	{
		return flags;
	}

	public void Flags(uint value)
	{
		flags = value;
	}

	public uint Offset()
	{
		return offset;
	}

	public void Offset(uint value)
	{
		offset = value;
	}

	public uint Length()
	{
		return length;
	}

	public void Length(uint value)
	{
		length = value;
	}

	public uint Checksum()
	{
		return checksum;
	}

	public void Checksum(uint value)
	{
		checksum = value;
	}

	public uint Size()
	{
		return size;
	}

	public void Size(uint value)
	{
		size = value;
	}
}
