namespace GarteTo.Examples.Olap.BusinessObjects
{
	public class Worker
	{
		private string name;
		/// <summary>
		/// Created once and never replaced, so Works is never null and callers add to this same
		/// collection.
		/// </summary>
		private WorksCollection works = new WorksCollection();

		/// <summary>
		/// Инициализирует экземпляр класса <see cref="Worker"/>.
		/// </summary>
		/// <param name="name">Имя работника.</param>
		public Worker( string name ) 
		{
			this.name = name;
		}

		/// <summary>
		/// Возвращает имя работника.
		/// </summary>
		public string Name 
		{
			get { return name; }
		}

		/// <summary>
		/// Возвращает коллекцию работ, которые выполнил работник.
		/// </summary>
		public WorksCollection Works 
		{
			get { return works; }
		}
	}
}
