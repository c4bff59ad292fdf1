/*
 * Serializable enum listing three billboard rendering modes.
 */
using System;

[Serializable]
public enum RenderBillBoardType
{
	Normal,
	Horizontal,
	Vertical
}
