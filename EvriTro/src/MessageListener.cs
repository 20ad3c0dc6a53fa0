using System.Windows.Forms;
using LanriVo;

namespace EvriTro
{
	/// <summary>
	/// Делегат для обработки сообщений от параллельного процесса. 
	/// </summary>
	public delegate void MessageEventHandler();

	/// <summary>
	/// Summary description for MessageListener. 
	/// </summary>
	public class MessageListener 
	{
		public event MessageEventHandler OnMessage;

		/// <summary>
		/// Window message numbers that raise OnMessage; all others are ignored.
		/// </summary>
		int[] ListeningMessages = new int[] {1077};

		/// <summary>
		/// Прислано сообщение от параллельного процесса
		/// </summary>
		/// <param name="msg"></param>
		private void ReciveMessage(ref Message msg)
		{
			SysLog.Trace(string.Format("Recive Message : Msg={0} ; WParam = {1} ; LParam = {2}", msg.Msg,msg.WParam,msg.LParam));
			if (OnMessage != null)
			{
				OnMessage();
			}
		}

		/// <summary>
		/// Проверка, следует ли обработать это сообщение. 
		/// </summary>
		/// <param name="msg"></param>
		public void Listen(ref Message msg)
		{
			// The first match raises the event once and stops scanning.
			for(int i = 0; i < ListeningMessages.Length; i++)
				if (ListeningMessages[i] == msg.Msg)
				{
					ReciveMessage(ref msg);
					return;
				}
		}
	}
}
