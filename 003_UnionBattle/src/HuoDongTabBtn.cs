/*
 * List item container that adds only a public TexStateButton field.
 */
using UnityEngine;

public class HuoDongTabBtn:UIListItemContainer
{
    public TexStateButton TexStateButton;
}
