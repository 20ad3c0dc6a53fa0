using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Forms;

namespace PrinoVik.FSProviders
{
    /// <summary>
    /// Класс для асинхронного или синхронного вычисления размера данных для списка папок и файлов
    /// </summary>
    public class FSCacheProcess
    {
        #region Properties

        /// <summary>
        /// Признак выполнения асинхронного вычисления
        /// </summary>
        public bool IsRuning
        {
            get { return run; }
        }

        #endregion

        #region Fields

        private Thread thread = null;
        private ArrayList calculateDetails = new ArrayList();
        private long asyncSize = 0;
        private StringCollection sortedProtectedDirs = new StringCollection();
        private StringCollection sortedProtectedFiles = new StringCollection();
        private bool run;
        private bool needRestart = false;

        #endregion

        #region Constructors

        public FSCacheProcess(StringCollection dirs, StringCollection files)
        {
             sortedProtectedDirs = dirs;
             sortedProtectedFiles = files;
        }

        public FSCacheProcess()
        {
           
        }

        #endregion

        #region Event Functions

        /// <summary>
        /// Returns -1 when stopped or when a restart is requested, so every caller up the recursion
        /// gives up. asyncSize grows as each part is counted, so GetSize shows partial progress.
        /// </summary>
        private long GetFolderSizeAsync(string dirname)
        {
            if (!run || needRestart)
            {
                return -1;
            }
            bool successfully;
            FileSystemCache.Dirs di = FileSystemCache.GetCachedFolders(dirname, out successfully);
            if (!run || needRestart)
            {
                return -1;
            }
            
            long size = FileSystemCache.GetFilesSizeOfFolder(dirname);
          
          
            // A cached subtree total is added in one step, with no recursion.
            if (di.size != -1)
            {
                asyncSize += di.size + size;
                return di.size + size;
            }
            asyncSize += size;
            if (!run || needRestart)
            {
                return -1;
            }
            
            
            long dirSize= 0;
      
            // Sums the subtree one child at a time. A -1 from any child stops the whole branch.
            // di.size is stored only after all children finish, so a stopped pass never caches a
            // partial total.
            foreach (string subdir in di.list)
            {
             
                long subdirSize = GetFolderSizeAsync(subdir);
                if (subdirSize != -1)
                {
                    dirSize += subdirSize;
                }
                else
                {
                    return -1; //Сбрасываем вычисление, если была сообщена ошибка
                }
            }
            di.size = dirSize;
            return di.size + size;



        }

        /// <summary>
        /// Thread body; Calc() also calls it directly. Each pass resets the total and the detail
        /// list. The loop repeats while ReStartCalc has set needRestart, so the new lists are
        /// counted from scratch.
        /// </summary>
        private void GetProtectSizeAsync()
        {
            run = true; //Флаг, что данный метод был запущен

            do
            {
                needRestart = false;
                asyncSize = 0;

                lock (calculateDetails)
                {
                    calculateDetails.Clear();
                }

                foreach (string dir in sortedProtectedDirs) //Вычисляем размер по каждой из папок
                {
                    if (!run)
                    {
                        return; //Если класс завершен, возвращаемся
                    }
                    if (needRestart)
                    {
                        break;
                    }

                    long size = GetFolderSizeAsync(dir); //Вычисляем размер разсматриваемой папки
                    if (size == -1)
                    {
                        if (!run && !needRestart)
                        {
                            return;  //Завершаем метод, если вычисления не выполнились
                        }
                        else
                        {
                            if (needRestart)
                            {
                                break; //Если нужен перезапуск, выходим из цикла
                            }
                            else
                            {
                                return; //Завершаем метод, если вычисления не выполнились
                            }
                        }

                    }

                    FileSystemCache.CalculatedPath dt_item = new FileSystemCache.CalculatedPath();
                    dt_item.IsDir = true;
                    dt_item.path = dir;
                    dt_item.size = size;
                    lock (calculateDetails)
                    {
                        calculateDetails.Add(dt_item); //Сохраняем результат
                    }
                    OnFinishOneStepAsyncCalculate(); //Информируем об окончании одной итерации
                }

                foreach (string file in sortedProtectedFiles) //Вычисляем размер по каждому из файлов
                {
                    if (!run)
                    {
                        return;      //Завершаем метод, если вычисления не произведены
                    }
                    if (needRestart)
                    {
                        break; //Выходим из цикла, если нужен перезапуск
                    }

                    long size = FileSystemCache.GetFileSize(file);
                    asyncSize += size;

                    FileSystemCache.CalculatedPath dt_item = new FileSystemCache.CalculatedPath();
                    dt_item.IsDir = false;
                    dt_item.path = file;
                    dt_item.size = size;
                    lock (calculateDetails)
                    {
                        calculateDetails.Add(dt_item);
                    }
                    OnFinishOneStepAsyncCalculate();
                }
                // run is cleared before the event fires, so IsRuning is already false inside
                // FinishAsyncCalculate. When a restart is pending it is set again to start another
                // pass.
                run = false;
                if (needRestart)
                {
                    run = true; //Сбрасываем класс, если необходимо произвести перезапуск
                }

            }
            while (needRestart);
            
            // Not raised when the pass ends early through return because it was stopped.
            OnFinishAsyncCalculate(); //Завершаем метод асинхронных вычислений

        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Запускает асинхронное вычисление. 
        /// </summary>
        public void StartCalc(StringCollection dirs, StringCollection files)
        {
            this.sortedProtectedDirs = dirs;
            this.sortedProtectedFiles = files;

            StartCalc();
            
          
        }

        /// <summary>
        /// Запускает ожидание синхронного вычисления
        /// </summary>
        public long Calc(StringCollection dirs, StringCollection files)
        {
            this.sortedProtectedDirs = dirs;
            this.sortedProtectedFiles = files;

            return Calc();
           
        }

        /// <summary>
        /// Запускает асинхронное вычисление (Dirs и Files предварительно установлены через конструктор)
        /// </summary>
        public void StartCalc()
        {
            // Flags are cleared first so a running pass ends, then the old thread is waited for.
            // The calling thread keeps pumping messages while it waits, because the event handlers
            // may marshal back to the UI thread.
            this.needRestart = false;
            this.run = false;

            if (thread != null)
           {
               while (thread.IsAlive)
               {
                   try
                   {
                       Application.DoEvents(); //Выполняем обновления формы (Иначе может не завешаться предыдущий метод асинхронного вычисления)
                   }
                   catch (Exception ex)
                   {
                       LanriVo.SysLog.LogError(ex, "DoEvents from not GUI thread.");
                   }
                   Thread.Sleep(100);
               }
           }

            
            

            // Exactly one worker thread runs at a time.
            thread = new Thread(new ThreadStart(GetProtectSizeAsync)); 
            thread.Name = "Async Calculate Dir Size";
            thread.Start();

        }
        
         /// <summary>
        ///  Запускает ожидание синхронного вычисления (Dirs и Files предварительно установлены через конструктор)
        /// </summary>
        public long Calc()
        {
            GetProtectSizeAsync();
            return GetSize();
        }

        /// <summary>
        /// When a worker is already running, only needRestart and the lists change. The running
        /// pass breaks out and starts again with the new lists, with no new thread.
        /// </summary>
        public void ReStartCalc(StringCollection dirs, StringCollection files)
        {
            this.sortedProtectedDirs = dirs;
            this.sortedProtectedFiles = files;
            needRestart = true;

            if (thread == null || thread.ThreadState != ThreadState.Running || !run)
            {
                StartCalc();
            }
            
        }

       

        /// <summary>
        /// Останавливает вычисление, и помечает результат как неверный
        /// </summary>
        public void StopCalc()
        {
            // Blocks until the worker has exited. The total is then zeroed to mark it invalid.
            this.needRestart = false;
            this.run = false;
           
            if (thread != null)
            {
                while (thread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(300);
                }
            }
            asyncSize = 0;
        }

        /// <summary>
        /// Останавливает вычисление, и помечает результат как неверный
        /// </summary>
        public void StopCalcNotWait()
        {
            // needRestart must be cleared before run, or the worker could take the restart branch
            // and keep going.
            this.needRestart = false; //Изменение флага перезапуска, всегда должно предшевствовать изменению флага запуска
            this.run = false;
            asyncSize = 0;
        }

        /// <summary>
        /// Возвращает точное значение результата вычисления
        /// </summary>
        /// <returns></returns>
        public long GetSize()
        {
           return asyncSize;
        }

        /// <summary>
        /// Возвращает массив структур с детальной информацией о вычилении размера по папкам
        /// </summary>
        /// <returns></returns>
        public ArrayList GetDetails()
        {
            ArrayList dl = new ArrayList();
            lock (calculateDetails)
            {
                foreach (object de in calculateDetails)
                {
                    dl.Add(de);
                }
            }
            return dl;
        }

        #endregion

        #region Свои события

        /// <summary>
        /// Raised on the worker thread when calculation is run with StartCalc.
        /// </summary>
        public event System.EventHandler FinishAsyncCalculate;

        protected virtual void OnFinishAsyncCalculate()
        {
            
            if (FinishAsyncCalculate != null)
            {
                FinishAsyncCalculate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised after each folder or file is added to the details.
        /// </summary>
        public event System.EventHandler FinishOneStepAsyncCalculate;

        protected virtual void OnFinishOneStepAsyncCalculate()
        {

            if (FinishOneStepAsyncCalculate != null)
            {
                FinishOneStepAsyncCalculate(this, EventArgs.Empty);
            }
        }

        #endregion
    }

 
}
