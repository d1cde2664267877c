/*
 * Checks that message types keep their values through a System.Text.Json
 * serialize-then-deserialize round trip. Data is filled with collection initializers, which add to
 * the list the message already holds. Lists are then compared item by item. An unset message and
 * an empty JSON object must both come back with an empty, non-null Data list.
 */
using System.Text.Json;
using dalrimex.ApplicationEvent.Role.Enums;
using dalrimex.ApplicationEvent.Role.Replication;
using dalrimex.ApplicationEvent.Role.Saga;
using Xunit;

namespace dalrimex.ApplicationEvent.Role.Tests;

public class MessageJsonTests
{
    /// <summary>
    /// Uses default serializer options on both sides, and the ! assumes deserialization never
    /// yields null.
    /// </summary>
    private static T RoundTrip<T>(T message)
    {
        return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(message))!;
    }

    [Fact]
    public void RoleBulkCreatedComesBackItemForItem()
    {
        var message = new RoleEvent.BulkCreated
        {
            Data =
            {
                new RoleEvent.Created { Id = Guid.NewGuid(), OperationId = Guid.NewGuid(), Scope = RoleScope.Operation, Name = "Admins", Type = RoleType.Dynamic, Query = "age > 18" },
                new RoleEvent.Created { Id = Guid.NewGuid(), ParentId = Guid.NewGuid(), Scope = RoleScope.Global, Name = "Viewers", Type = RoleType.Static, Color = "red" }
            }
        };

        var back = RoundTrip(message);

        // Passes only if each Created deserializes equal to its original, in the same order.
        Assert.Equal(message.Data, back.Data);
        // The first item never set ParentId, so it must still be null after the round trip.
        Assert.Null(back.Data[0].ParentId);
    }

    [Fact]
    public void PositionalAndGetAllMessagesKeepTheirValues()
    {
        // Deleted is built through its constructor, so deserialization must restore the
        // constructor-bound id.
        var deleted = new ProfileEvent.BulkDeleted { Data = { new ProfileEvent.Deleted(Guid.NewGuid()), new ProfileEvent.Deleted(Guid.NewGuid()) } };
        var response = new RoleGetAll.Response { Data = { new RoleGetAll.Data { Id = Guid.NewGuid(), Name = "Admins", Scope = RoleScope.Operation, Type = RoleType.Dynamic } } };
        var ids = new ProfileGetAll.IdsResponse { Data = { Guid.NewGuid(), Guid.NewGuid() } };

        Assert.Equal(deleted.Data, RoundTrip(deleted).Data);
        Assert.Equal(response.Data, RoundTrip(response).Data);
        Assert.Equal(ids.Data, RoundTrip(ids).Data);
    }

    [Fact]
    public void UnsetDataComesBackEmpty()
    {
        Assert.Empty(RoundTrip(new ProfileEvent.BulkUpdated()).Data);
        // JSON with no Data property must still give an empty list rather than null.
        Assert.Empty(JsonSerializer.Deserialize<RoleEvent.BulkDeleted>("{}")!.Data);
    }
}
