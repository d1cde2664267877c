// Stand-in for the maker's package dalrimex.Bus.Saga, which no registry serves.
using dalrimex.Bus.Contracts;

namespace dalrimex.Bus.Saga
{
    public abstract record EntityResponseGetAllBase<T> : IDataMessage<T>
    {
        public IList<T> Data { get; set; } = new List<T>();
    }
}

namespace dalrimex.Bus.Saga.Contracts
{
    public abstract record IsUpCommand;
}
