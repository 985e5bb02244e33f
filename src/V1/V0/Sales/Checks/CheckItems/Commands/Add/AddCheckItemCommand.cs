/*
 * Body sent by AddCheckItemAsync, wrapping the items list, which is kept by reference.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems.Commands.Add;

public class AddCheckItemCommand
{
    public AddCheckItemCommand(List<CheckItemModel> items)
    {
        Items = items;
    }

    public List<CheckItemModel> Items { get; }
}
