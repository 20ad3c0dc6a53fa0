namespace PrinoVik
{
	/// <summary>
	/// Вспомогательный класс для хранения информации о строке таблицы ListView
	/// что позволяет отображать таблицу без реального показа
	/// существования файла
	/// </summary>
	public class ListViewItemData
	{
		/// <summary>
		/// The array is created once at its fixed size; callers fill it by index.
		/// </summary>
		string[] subitems;
		object tag = new object();
		
		public ListViewItemData(int sizeOfSubitems)
		{
            subitems = new string[sizeOfSubitems];
		}

        public string[] SubItems
        { 
           get 
           {
               return subitems;
           }
         }

		public object Tag{
			get{
				return tag;
			}
			set{
				tag = value;
			}
		}

		

	}
}
