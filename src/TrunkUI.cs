/*
 * Draws a trunk's contents by cloning slot templates under itemSlotContainer. Awake finds the
 * container and both templates, setTrunk stores the Trunk and draws it once, and refreshTrunkItems
 * deletes earlier clones, then places one clone per item at its grid cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrunkUI : MonoBehaviour
{
    private Trunk trunk;
    private Transform slotsContainer;
    private Transform singleSlot;
    private Transform doubleSlot;

    public void Awake()
    {
        slotsContainer = transform.Find("itemSlotContainer");
        singleSlot = slotsContainer.Find("singleSlotTemplate");
        doubleSlot = slotsContainer.Find("doubleSlotTemplate");
    }

    public void setTrunk(Trunk trunk)
    {

        this.trunk = trunk;
        refreshTrunkItems();
    }

    public void refreshTrunkItems()
    {
        // At a local x scale of 0.5 a cell is 50 units.
        float itemSlotCellSize = 100f*transform.localScale.x;
        foreach (Transform child in slotsContainer)
        {
            // The templates stay as patterns; only earlier clones are removed.
            if (child == singleSlot || child == doubleSlot) { continue; }
            Destroy(child.gameObject);

        }

        foreach (KeyValuePair<Item, KeyValuePair<int, int>> slot in trunk.getTrunkContent())
        {
            Transform currentSlot;
            // Row sets y and column sets x: row 1, column 2 at scale 1 gives (200, 100).
            float row = slot.Value.Key * itemSlotCellSize;
            float column = slot.Value.Value * itemSlotCellSize;

            if (slot.Key.length == 1)
            {
                currentSlot = singleSlot;
            }
            else
            {
                currentSlot = doubleSlot;
                // Shifted half a cell right, between the two columns it covers.
                column += itemSlotCellSize/2;
            }

            RectTransform slotRecTransform = Instantiate(currentSlot, slotsContainer).GetComponent<RectTransform>();
            // Clones copy the template's active state, so they are switched on here.
            slotRecTransform.gameObject.SetActive(true);

            slotRecTransform.anchoredPosition = new Vector2(column, row);

            


        }
    }


}
