/*
 * Splits one texture into two copies laid side by side so that a moving boundary divides them. The
 * left copy keeps its normal look and the right copy is grayed. Init must run before SetLine or
 * SetColor, because it creates both copies and records the source rectangle they are cropped from.
 */
using UnityEngine;

public class ColorDivider : MonoBehaviour{

    Goblin _gbLeft;
    Goblin _gbRight;

    Rect _sizeRect;

    public void Init(string tex) {
        _gbLeft = Goblin.CreateSimple(transform, Vector3.zero, tex);
        _gbRight = Goblin.CreateSimple(transform, Vector3.zero, tex);
        _gbRight.SetGray();
        _sizeRect = _gbLeft.GetCellSrcRect(0);
    }

    public void SetLine(float percent) {
        // The left copy shows the first percent of the source width, and the right copy shows the
        // rest. For example, at 0.3 the left copy gets 30% and the right copy 70%.
        _gbLeft.SetCellUVRect(new Rect(_sizeRect.x, _sizeRect.y, _sizeRect.width * percent, _sizeRect.height), 0, true);
        _gbRight.SetCellUVRect(new Rect(_sizeRect.x + _sizeRect.width * percent, _sizeRect.y, _sizeRect.width * (1 - percent), _sizeRect.height), 0, true);
        // Moves the gray copy right by the left copy's cropped width, converted from source units
        // to local position.
        _gbRight.transform.localPosition = new Vector3(_sizeRect.width * percent / UIManager.ScreenPos2LocalPos, 0, 0);
    }

    public void SetColor(Color col) {
        _gbLeft.SetCellColor(col);
        _gbRight.SetCellColor(col);
    }
}
