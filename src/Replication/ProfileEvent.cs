/*
 * Defines profile replication messages: created and updated records carry an id, an event id and a
 * name, a deletion carries only an id, and each bulk record wraps a list of one kind.
 */
using dalrimex.Bus.Contracts;

namespace dalrimex.ApplicationEvent.Role.Replication;
public static class ProfileEvent {
    public sealed record Created : IIdentifiable<Guid> {
        public Guid Id { get; set; }
        public Guid EventId { get; set; }
        public string Name { get; set; } = string.Empty;
    }
    public sealed record Updated : IIdentifiable<Guid> {
        public Guid Id { get; set; }
        public Guid EventId { get; set; }
        public string Name { get; set; } = string.Empty;
    }
    /// <summary>
    /// Deleted is a positional record and, unlike Created and Updated, does not implement
    /// IIdentifiable.
    /// </summary>
    public sealed record Deleted(Guid Id);
    /// <summary>
    /// Data starts as an empty list unless a caller assigns another.
    /// </summary>
    public sealed record BulkCreated : IDataMessage<Created> {
        public IList<Created> Data { get; set; } = new List<Created>();
    }
    public sealed record BulkUpdated : IDataMessage<Updated> {
        public IList<Updated> Data { get; set; } = new List<Updated>();
    }
    public sealed record BulkDeleted : IDataMessage<Deleted> {
        public IList<Deleted> Data { get; set; } = new List<Deleted>();
    }
}
