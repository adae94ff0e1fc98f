internal sealed class NamedItem
{
	private int id;

	private string name;

	public int ID
	{
		get
		{
			return id;
		}
		private set
		{
			id = value;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
		private set
		{
			name = value;
		}
	}

	public NamedItem(int ID, string Name)
	{
		Initialize(ID, Name);
	}

	private void Initialize(int newId, string newName)
	{
		this.ID = newId;
		Name = newName;
	}
}
