// Stand-in for the maker's package dalrimex.Bus.Contracts, which no registry serves.
namespace dalrimex.Bus.Contracts;

public interface IIdentifiable<T>
{
    T Id { get; }
}

public interface IDataMessage<T>
{
    IList<T> Data { get; }
}
