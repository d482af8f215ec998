using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Data loaded once in the background by LoadData. Reading Data starts the load if none has
    /// run yet and waits for the current one.
    /// </summary>
    public abstract class AsyncData<T>
    {
        protected T _data;
        private Task<T> _loading;
        private readonly object _lock = new object();

        public abstract T LoadData();

        public Task<T> AsyncLoadData()
        {
            lock (_lock)
            {
                _loading = Task.Run(() => _data = LoadData());
                return _loading;
            }
        }

        public T Data
        {
            get
            {
                Task<T> loading;
                lock (_lock)
                {
                    loading = _loading ?? AsyncLoadData();
                }
                loading.Wait();
                return _data;
            }
        }
    }
}
