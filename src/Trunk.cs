/*
 * Stores items in a 2-by-3 grid. content maps each item to its (row, column), and lengthRemaining
 * holds, per cell, how many free cells run from it to the next occupied cell or the row end.
 * addItem checks that count, records the item and calls updateTrunk to zero its cells and shorten
 * the counts to its left; removeItem undoes this. addToFirstSlot chooses a placement, and TrunkUI
 * draws content.
 */
using System.Collections.Generic;
using UnityEngine;

public enum TrunkAction
{
    ADD,
    REMOVE
}

public class Trunk
{
    public Dictionary<Item, KeyValuePair<int, int>> content;

    private int[,] lengthRemaining;
    public int nbRow;
    public int rowLength;

    public Trunk()
    {
        content = new Dictionary<Item, KeyValuePair<int, int>>();
        nbRow = 2;
        rowLength = 3;
        lengthRemaining = new int[nbRow, rowLength];

        for (int row = 0; row < nbRow; ++row)
        {
            for (int col = 0; col < rowLength; ++col)
            {
                // Each row starts as 3, 2, 1: the free run from each cell to the row end.
                lengthRemaining[row, col] = rowLength - col;
            }
        }
    }

    public bool addItem(Item itemToAdd, int row, int column)
    {
        if (lengthRemaining[row, column] >= itemToAdd.length)
        {
            // Dictionary.Add throws if the same Item instance is already stored.
            content.Add(itemToAdd, new KeyValuePair<int, int>(row, column));
            updateTrunk(itemToAdd, row, column, TrunkAction.ADD);
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool removeItem(Item itemToRemove)
    {
        
        if (content.ContainsKey(itemToRemove))
        {
            KeyValuePair<int, int> itemKey = content[itemToRemove];

            content.Remove(itemToRemove);
            updateTrunk(itemToRemove, itemKey.Key, itemKey.Value, TrunkAction.REMOVE);
            return true;

        }
        else
        {
            return false;
        }
    }

    private void updateTrunk(Item item, int row, int column, TrunkAction action)
    {
        int oldItemInSlotLength = 1;
        // Last column the item covers, e.g. length 2 at column 1 gives 2.
        int moveColumn = column + (item.length > 1 ? item.length - 1 : 0);

        if (action == TrunkAction.REMOVE)
        {
            // Freed cells continue the free run to their right, or start at 1 at the row end.
            oldItemInSlotLength = (moveColumn + 1 == rowLength) ? 1 : lengthRemaining[row, moveColumn + 1] + 1;
        }

        // Walks right to left so each count is one more than its right neighbour's.
        for (int c = moveColumn; c >= 0; --c)
        {
            // Only the cells from column rightwards belong to the item.
            if (c >= column && action == TrunkAction.ADD)
            {
                lengthRemaining[row, c] = 0;
                continue;
            }
            else if (c >= column && action == TrunkAction.REMOVE)
            {
                lengthRemaining[row, c] = oldItemInSlotLength;
                oldItemInSlotLength++;
                continue;
            }

            // An occupied cell ends the run, so counts to its left stay as they are.
            if(lengthRemaining[row, c] == 0)
            {
                break;
            }

            lengthRemaining[row, c] = oldItemInSlotLength;
            oldItemInSlotLength++;
        }
    }

    /// <summary>
    /// Places the item at the end of the first row whose leftmost free run is long enough for it.
    /// </summary>
    public bool addToFirstSlot(Item item) {
        for (int row = 0; row < nbRow; row++) {
            int freeLengthFirstSlot = lengthRemaining[row, 0];
            if (freeLengthFirstSlot < item.length) continue;
                // Row 3, 2, 1 and a length-1 Tool give column 2 and leave 2, 1, 0; the next Tool
                // takes column 1, then column 0, and a fourth goes to row 1.
                return addItem(item, row, freeLengthFirstSlot - item.length);
        }
        return false;
    }

    public Dictionary<Item, KeyValuePair<int, int>> getTrunkContent()
    {
        return this.content;
    }

}
