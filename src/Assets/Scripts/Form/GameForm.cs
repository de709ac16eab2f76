/*
 * Rebuilds the edge objects stored in GameForm's parallel static arrays after a tile changes.
 * SimFence handles type 4 in ObjecSyurui and SimWall handles type 3; each first disables every
 * enabled object of its own type on the 3x3 block of tiles around (TX, TY), then revisits that
 * block and creates a fresh object for every side that SerchFence or SerchWall flags with 1. A new
 * object takes the first slot whose ObjecEnabled is 0. Its position comes from the tile
 * coordinates and MapTakasa, and its size and offset pairs come from the MapTakasa remainder
 * modulo 20. Both methods reuse ObjecIndex as scratch, raise ObjecMax, set ObjecRefresh to 1, and
 * return 1 only when they filled at least one slot.
 */
using UnityEngine;

namespace form {
	public partial class GameForm : MyFormBase {
		
		/// <summary>
		/// Copied into ObjecBill of every object created below.
		/// </summary>
		static internal int BillIndex;
		
		/// <summary>
		/// One past the highest slot index filled so far; raised here and never lowered here.
		/// SimWall's clearing scan stops at this value, so slots at or above it are not cleared
		/// there.
		/// </summary>
		static internal int ObjecMax;
		
		/// <summary>
		/// Set to 1 whenever an object is created here; nothing here resets it.
		/// </summary>
		static internal int ObjecRefresh;
		
		/// <summary>
		/// Shared scratch for slot allocation; after a call it holds the last slot chosen, or -1 if
		/// the last search found no free slot.
		/// </summary>
		static internal int ObjecIndex;
		
		/// <summary>
		/// MapMaxX and MapMaxY bound the tile coordinates; MapIndex and MapTakasa are indexed as
		/// [x][y].
		/// </summary>
		static internal int MapMaxX;
		
		static internal int MapMaxY;
		
		/// <summary>
		/// SimWall only builds objects on tiles where this value is exactly 1.
		/// </summary>
		static internal sbyte[][] MapIndex;
		
		/// <summary>
		/// Each value is used two ways: value / 20 raises the object by 15 in Y per step, and value
		/// % 20 picks the variant, with only remainders up to 4 accepted. For example, 43 gives a Y
		/// shift of -30 and variant 3.
		/// </summary>
		static internal sbyte[][] MapTakasa;
		
		/// <summary>
		/// A value above 0 marks a slot in use and 0 marks it free; clearing writes 0, so the slot
		/// can be reused by the next allocation.
		/// </summary>
		static internal sbyte[] ObjecEnabled;
		
		/// <summary>
		/// Type tag that the clearing passes filter on: SimFence writes 4 and SimWall writes 3.
		/// </summary>
		static internal sbyte[] ObjecSyurui;
		
		/// <summary>
		/// Set to 0 for every object created here.
		/// </summary>
		static internal short[] ObjecKentiku;
		
		static internal short[] ObjecBill;
		
		/// <summary>
		/// ObjecX and ObjecY hold the computed position, adjusted per variant and per neighbour.
		/// </summary>
		static internal short[] ObjecX;
		
		static internal short[] ObjecY;
		
		/// <summary>
		/// ObjecCX and ObjecCY form an offset pair chosen by variant; when a wall is trimmed, they
		/// move by the same amount as ObjecX and ObjecY.
		/// </summary>
		static internal short[] ObjecCX;
		
		static internal short[] ObjecCY;
		
		/// <summary>
		/// Tile coordinates that own the object; the clearing passes match on these.
		/// </summary>
		static internal short[] ObjecTX;
		
		static internal short[] ObjecTY;
		
		/// <summary>
		/// ObjecWX and ObjecWY form a size pair; trimming reduces them.
		/// </summary>
		static internal short[] ObjecWX;
		
		static internal short[] ObjecWY;
		
		static internal short[] ObjecSY;
		
		static internal sbyte[] ObjecVisible;
		
		/// <summary>
		/// Rebuilds fence objects around (TX, TY). Only SerchFence flags 3, 0, 1 and 2, checked in
		/// that order, create objects. Returns 1 if any slot was filled and 0 otherwise; disabling
		/// old objects alone leaves the result 0. TIndex and TMode are not read.
		/// </summary>
		static internal int SimFence(int TX, int TY, int TIndex, int TMode) {
			int i;
			int j;
			int k;
			int @result;
			@result = 0;
			// Tiles closer than 2 to any map edge are ignored entirely, so neither pass runs.
			if (TX >= 2 && TY >= 2 && TX < MapMaxX - 2 && TY < MapMaxY - 2) {
				// First pass: free every fence object owned by any of the nine neighbouring tiles,
				// so the second pass can recreate them without duplicates.
				for (i = -1; i <= 1; i++) {
					for (j = -1; j <= 1; j++) {
						if (TX + i >= 0 && TY + j >= 0 && TX + i < MapMaxX - 1 && TY + j < MapMaxY - 1) {
							k = 0;
							// This scan covers the whole array, not just up to ObjecMax.
							while (k < ObjecEnabled.Length) {
								if (ObjecEnabled[k] > 0 && ObjecSyurui[k] == 4 && ObjecTX[k] == TX + i && ObjecTY[k] == TY + j) {
									ObjecEnabled[k] = (sbyte)(0);
								}
							k++;
							}
						}
					}
				}
				// Second pass: for each neighbouring tile that FenceOn reports as above 0 with a
				// variant of at most 4, ask SerchFence which sides need an object.
				for (int x = -1; x <= 1; x++) {
					for (int y = -1; y <= 1; y++) {
						if (TX + x >= 0 && TY + y >= 0 && TX + x < MapMaxX - 1 && TY + y < MapMaxY - 1 && FenceOn(TX + x, TY + y) > 0 && MapTakasa[TX + x][TY + y] % 20 <= 4) {
							int[] TRet = SerchFence(TX + x, TY + y);
							// Flag 3 places the object at X offset -32 with CX base 0, and accepts
							// variants 0, 1 and 3.
							if (TRet[3] == 1) {
								// Linear search for the first free slot; if every slot is in use,
								// ObjecIndex stays -1 and this side is skipped silently.
								ObjecIndex = -1;
								k = 0;
								while (k < ObjecEnabled.Length) {
									if (ObjecEnabled[k] == 0) {
										ObjecIndex = k;
										break;
									}
								k++;
								}
								if (ObjecIndex >= 0) {
									ObjecEnabled[ObjecIndex] = (sbyte)(1);
									ObjecVisible[ObjecIndex] = (sbyte)(1);
									ObjecKentiku[ObjecIndex] = (sbyte)(0);
									ObjecSyurui[ObjecIndex] = (sbyte)(4);
									// Worked example for tile (5, 3) with MapTakasa 0: X = 150 -
									// 60 - 32 = 58, and Y = 75 + 30 - 7 - 0 + 3 = 101.
									ObjecX[ObjecIndex] = (short)((TX + x) * 30 - (TY + y - 1) * 30 - 32);
									ObjecY[ObjecIndex] = (short)((TX + x) * 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 3);
									ObjecTX[ObjecIndex] = (short)(TX + x);
									ObjecTY[ObjecIndex] = (short)(TY + y);
									// Variant 0 uses a 32 by 33 size. Variants 1 and 3 shift Y by
									// -14 or -1 and use heights 47 or 21, with CY bases 33 or 80.
									if (MapTakasa[TX + x][TY + y] % 20 == 0) {
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(33);
										ObjecSY[ObjecIndex] = (short)(26);
										// FenceOn picks the column and row of the offset pair:
										// FenceOn 1 gives (0, 0), 2 gives (64, 0), 3 gives (0,
										// 102), and 4 gives (64, 102).
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 1) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 14;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(47);
										ObjecSY[ObjecIndex] = (short)(30);
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(33 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 3) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 1;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(21);
										ObjecSY[ObjecIndex] = (short)(19);
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(80 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else {
										// Other variants only log through Print; the slot is still
										// enabled and counted, and the size and offset fields keep
										// whatever the slot held before.
										Print("呼び出されちゃダメ");
									}
									ObjecBill[ObjecIndex] = (short)(GameForm.BillIndex);
									// Raise the high-water mark so later scans bounded by ObjecMax
									// reach this slot.
									if (ObjecMax <= ObjecIndex) {
										ObjecMax = ObjecIndex + 1;
									}
									ObjecRefresh = 1;
									@result = 1;
								}
							}
							// Flag 0 places the object at X offset -1 with CX base 32, and accepts
							// variants 0, 2 and 4; variant 4 sets SY to 21 instead of 19.
							if (TRet[0] == 1) {
								ObjecIndex = -1;
								k = 0;
								while (k < ObjecEnabled.Length) {
									if (ObjecEnabled[k] == 0) {
										ObjecIndex = k;
										break;
									}
								k++;
								}
								if (ObjecIndex >= 0) {
									ObjecEnabled[ObjecIndex] = (sbyte)(1);
									ObjecVisible[ObjecIndex] = (sbyte)(1);
									ObjecKentiku[ObjecIndex] = (sbyte)(0);
									ObjecSyurui[ObjecIndex] = (sbyte)(4);
									ObjecX[ObjecIndex] = (short)((TX + x) * 30 - (TY + y - 1) * 30 - 1);
									ObjecY[ObjecIndex] = (short)((TX + x) * 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 3);
									ObjecTX[ObjecIndex] = (short)(TX + x);
									ObjecTY[ObjecIndex] = (short)(TY + y);
									if (MapTakasa[TX + x][TY + y] % 20 == 0) {
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(33);
										ObjecSY[ObjecIndex] = (short)(26);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 2) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 14;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(47);
										ObjecSY[ObjecIndex] = (short)(30);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(33 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 4) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 1;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(21);
										ObjecSY[ObjecIndex] = (short)(21);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(80 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else {
										Print("呼び出されちゃダメ");
									}
									ObjecBill[ObjecIndex] = (short)(GameForm.BillIndex);
									if (ObjecMax <= ObjecIndex) {
										ObjecMax = ObjecIndex + 1;
									}
									ObjecRefresh = 1;
									@result = 1;
								}
							}
							// Flag 1 places the object one step further along, at +30 in X and +15
							// in Y before the -32 X offset, with CX base 0, and accepts variants
							// 0, 1 and 3.
							if (TRet[1] == 1) {
								ObjecIndex = -1;
								k = 0;
								while (k < ObjecEnabled.Length) {
									if (ObjecEnabled[k] == 0) {
										ObjecIndex = k;
										break;
									}
								k++;
								}
								if (ObjecIndex >= 0) {
									ObjecEnabled[ObjecIndex] = (sbyte)(1);
									ObjecVisible[ObjecIndex] = (sbyte)(1);
									ObjecKentiku[ObjecIndex] = (sbyte)(0);
									ObjecSyurui[ObjecIndex] = (sbyte)(4);
									ObjecX[ObjecIndex] = (short)((TX + x) * 30 + 30 - (TY + y - 1) * 30 - 32);
									ObjecY[ObjecIndex] = (short)((TX + x) * 15 + 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 3);
									ObjecTX[ObjecIndex] = (short)(TX + x);
									ObjecTY[ObjecIndex] = (short)(TY + y);
									if (MapTakasa[TX + x][TY + y] % 20 == 0) {
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(33);
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
										ObjecSY[ObjecIndex] = (short)(26);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 1) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 14;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(47);
										ObjecSY[ObjecIndex] = (short)(30);
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(33 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 3) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 1;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(21);
										ObjecSY[ObjecIndex] = (short)(19);
										ObjecCX[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(80 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else {
										Print("呼び出されちゃダメ");
									}
									ObjecBill[ObjecIndex] = (short)(GameForm.BillIndex);
									if (ObjecMax <= ObjecIndex) {
										ObjecMax = ObjecIndex + 1;
									}
									ObjecRefresh = 1;
									@result = 1;
								}
							}
							// Flag 2 places the object at -30 in X and +15 in Y before the -1 X
							// offset, with CX base 32, and accepts variants 0, 2 and 4.
							if (TRet[2] == 1) {
								ObjecIndex = -1;
								k = 0;
								while (k < ObjecEnabled.Length) {
									if (ObjecEnabled[k] == 0) {
										ObjecIndex = k;
										break;
									}
								k++;
								}
								if (ObjecIndex >= 0) {
									ObjecEnabled[ObjecIndex] = (sbyte)(1);
									ObjecVisible[ObjecIndex] = (sbyte)(1);
									ObjecKentiku[ObjecIndex] = (sbyte)(0);
									ObjecSyurui[ObjecIndex] = (sbyte)(4);
									ObjecX[ObjecIndex] = (short)((TX + x) * 30 - 30 - (TY + y - 1) * 30 - 1);
									ObjecY[ObjecIndex] = (short)((TX + x) * 15 + 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 3);
									ObjecTX[ObjecIndex] = (short)(TX + x);
									ObjecTY[ObjecIndex] = (short)(TY + y);
									if (MapTakasa[TX + x][TY + y] % 20 == 0) {
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(33);
										ObjecSY[ObjecIndex] = (short)(26);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(0 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 2) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 14;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(47);
										ObjecSY[ObjecIndex] = (short)(30);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(33 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else if (MapTakasa[TX + x][TY + y] % 20 == 4) {
										ObjecX[ObjecIndex] += 0;
										ObjecY[ObjecIndex] -= 1;
										ObjecWX[ObjecIndex] = (short)(32);
										ObjecWY[ObjecIndex] = (short)(21);
										ObjecSY[ObjecIndex] = (short)(21);
										ObjecCX[ObjecIndex] = (short)(32 + (FenceOn(TX + x, TY + y) - 1) % 2 * 64);
										ObjecCY[ObjecIndex] = (short)(80 + (FenceOn(TX + x, TY + y) - 1) / 2 * 102);
									} else {
										Print("呼び出されちゃダメ");
									}
									ObjecBill[ObjecIndex] = (short)(GameForm.BillIndex);
									if (ObjecMax <= ObjecIndex) {
										ObjecMax = ObjecIndex + 1;
									}
									ObjecRefresh = 1;
									@result = 1;
								}
							}
						}
					}
				}
			}
			// Returns 1 if any of the four flags on any neighbour filled a slot.
			return @result;
		}
		
		/// <summary>
		/// Rebuilds wall objects around (TX, TY) in the same clear-then-recreate way as SimFence.
		/// The differences: SerchWall flags are visited in order 0 to 3, the sprite for each side
		/// is trimmed by further SerchWall probes on nearby tiles, and the type tag is 3. TIndex
		/// and TMode are not read.
		/// </summary>
		static internal int SimWall(int TX, int TY, int TIndex, int TMode) {
			int i;
			int j;
			int k;
			int l;
			int @result;
			@result = 0;
			// Because TX and TY are at least 2, probes such as SerchWall(TX + x - 1, TY + y - 1)
			// never pass a coordinate below 0.
			if (TX >= 2 && TY >= 2 && TX < MapMaxX - 2 && TY < MapMaxY - 2) {
				for (i = -1; i <= 1; i++) {
					for (j = -1; j <= 1; j++) {
						if (TX + i >= 0 && TY + j >= 0 && TX + i < MapMaxX - 1 && TY + j < MapMaxY - 1) {
							k = 0;
							// Unlike SimFence, this clearing scan stops at ObjecMax.
							while (k < ObjecMax) {
								if (ObjecEnabled[k] > 0 && ObjecSyurui[k] == 3 && ObjecTX[k] == TX + i && ObjecTY[k] == TY + j) {
									ObjecEnabled[k] = (sbyte)(0);
								}
							k++;
							}
						}
					}
				}
				for (int x = -1; x <= 1; x++) {
					for (int y = -1; y <= 1; y++) {
						// Builds only on neighbours where MapIndex is 1, WallOn returns exactly 1,
						// and the variant is at most 4.
						if (TX + x >= 0 && TY + y >= 0 && TX + x < MapMaxX - 1 && TY + y < MapMaxY - 1 && MapIndex[TX + x][TY + y] == 1 && WallOn(TX + x, TY + y) == 1 && MapTakasa[TX + x][TY + y] % 20 <= 4) {
							int[] TRet = SerchWall(TX + x, TY + y);
							l = 0;
							// One candidate object per side flag; each flag that is 1 claims its
							// own slot.
							while (l < 4) {
								if (TRet[l] == 1) {
									ObjecIndex = -1;
									k = 0;
									while (k < ObjecEnabled.Length) {
										if (ObjecEnabled[k] == 0) {
											ObjecIndex = k;
											break;
										}
									k++;
									}
									if (ObjecIndex >= 0) {
										ObjecEnabled[ObjecIndex] = (sbyte)(1);
										ObjecVisible[ObjecIndex] = (sbyte)(1);
										ObjecKentiku[ObjecIndex] = (sbyte)(0);
										ObjecSyurui[ObjecIndex] = (sbyte)(3);
										ObjecTX[ObjecIndex] = (short)(TX + x);
										ObjecTY[ObjecIndex] = (short)(TY + y);
										// Side 3: X offset -34 and Y offset +2, with CX 0.
										// Variants 0, 1 and 3 select CY 0, 36 or 85 and heights
										// 36, 48 or 20.
										if (l == 3) {
											ObjecX[ObjecIndex] = (short)((TX + x) * 30 - (TY + y - 1) * 30 - 32 - 2);
											ObjecY[ObjecIndex] = (short)((TX + x) * 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 2);
											if (MapTakasa[TX + x][TY + y] % 20 == 0) {
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(36);
												ObjecSY[ObjecIndex] = (short)(26);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(0);
												// When an adjoining wall is reported on this tile or
												// the tiles above, the width shrinks by 2 so the two
												// sprites do not overlap.
												if (SerchWall(TX + x, TY + y)[0] == 1 || SerchWall(TX + x, TY + y - 1)[3] == 1 || SerchWall(TX + x - 1, TY + y - 1)[2] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
												// Moving X and CX right by 4 while shrinking WX by 4
												// keeps the right edge X + WX fixed. If both trims
												// apply, WX goes 36 to 34 to 30.
												if (SerchWall(TX + x - 1, TY + y + 1)[0] == 1) {
													ObjecX[ObjecIndex] += 4;
													ObjecCX[ObjecIndex] += 4;
													ObjecWX[ObjecIndex] -= 4;
												}
												// The same idea applied vertically: Y and CY move
												// down 2 and WY shrinks 2, so the bottom edge stays
												// put.
												if (SerchWall(TX + x - 1, TY + y - 1)[2] == 1) {
													ObjecY[ObjecIndex] += 2;
													ObjecCY[ObjecIndex] += 2;
													ObjecWY[ObjecIndex] -= 2;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 1) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] -= 13;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(48);
												ObjecSY[ObjecIndex] = (short)(30);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(36);
												if (SerchWall(TX + x, TY + y)[0] == 1 || SerchWall(TX + x, TY + y - 1)[3] == 1 || SerchWall(TX + x - 1, TY + y - 1)[2] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
												if (SerchWall(TX + x, TY + y - 1)[3] == 1 || SerchWall(TX + x - 1, TY + y - 1)[2] == 1) {
													ObjecY[ObjecIndex] += 1;
													ObjecCY[ObjecIndex] += 1;
													ObjecWY[ObjecIndex] -= 1;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 3) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] += 1;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(20);
												ObjecSY[ObjecIndex] = (short)(19);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(85);
												if (SerchWall(TX + x, TY + y - 1)[3] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
											} else {
												Print("呼び出されちゃダメ");
											}
										} else if (l == 0) {
											// Side 0: X offset -3 with CX 72. Variant 0 keeps CY
											// 0, variant 2 uses CY 36 and a -15 Y shift, and
											// variant 4 uses CY 85 and a -1 X shift.
											ObjecX[ObjecIndex] = (short)((TX + x) * 30 - (TY + y - 1) * 30 - 3);
											ObjecY[ObjecIndex] = (short)((TX + x) * 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 2);
											if (MapTakasa[TX + x][TY + y] % 20 == 0) {
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(36);
												ObjecSY[ObjecIndex] = (short)(26);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(0);
												// Trims 3 from the right when the tile up-right has
												// a side-3 wall.
												if (SerchWall(TX + x + 1, TY + y - 1)[3] == 1) {
													ObjecWX[ObjecIndex] -= 3;
												}
												// Trims 3 from the left, keeping the right edge,
												// when a joining wall lies on this tile, to the
												// left, or to the upper left.
												if (SerchWall(TX + x, TY + y)[3] == 1 || SerchWall(TX + x - 1, TY + y)[0] == 1 || SerchWall(TX + x - 1, TY + y - 1)[1] == 1) {
													ObjecX[ObjecIndex] += 3;
													ObjecCX[ObjecIndex] += 3;
													ObjecWX[ObjecIndex] -= 3;
												}
												if (SerchWall(TX + x - 1, TY + y - 1)[1] == 1) {
													ObjecY[ObjecIndex] += 2;
													ObjecCY[ObjecIndex] += 2;
													ObjecWY[ObjecIndex] -= 2;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 2) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] -= 15;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(48);
												ObjecSY[ObjecIndex] = (short)(30);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(36);
												if (SerchWall(TX + x - 1, TY + y)[0] == 1 || SerchWall(TX + x - 1, TY + y - 1)[1] == 1) {
													ObjecX[ObjecIndex] += 3;
													ObjecCX[ObjecIndex] += 3;
													ObjecWX[ObjecIndex] -= 3;
												}
												if (SerchWall(TX + x - 1, TY + y)[0] == 1 || SerchWall(TX + x - 1, TY + y - 1)[1] == 1) {
													ObjecY[ObjecIndex] += 2;
													ObjecCY[ObjecIndex] += 2;
													ObjecWY[ObjecIndex] -= 2;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 4) {
												ObjecX[ObjecIndex] -= 1;
												ObjecY[ObjecIndex] += 1;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(20);
												ObjecSY[ObjecIndex] = (short)(19);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(85);
												if (SerchWall(TX + x - 1, TY + y)[0] == 1 || SerchWall(TX + x - 1, TY + y - 1)[1] == 1) {
													ObjecX[ObjecIndex] += 4;
													ObjecCX[ObjecIndex] += 4;
													ObjecWX[ObjecIndex] -= 4;
												}
												if (SerchWall(TX + x + 1, TY + y - 1)[3] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
											} else {
												Print("呼び出されちゃダメ");
											}
										} else if (l == 1) {
											// Side 1: placed at +30 in X and +15 in Y before the
											// -34 X offset, with CX 0. Variants 0, 1 and 3 select
											// CY 0, 36 or 85.
											ObjecX[ObjecIndex] = (short)((TX + x) * 30 + 30 - (TY + y - 1) * 30 - 34);
											ObjecY[ObjecIndex] = (short)((TX + x) * 15 + 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 2);
											if (MapTakasa[TX + x][TY + y] % 20 == 0) {
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(36);
												ObjecSY[ObjecIndex] = (short)(26);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(0);
												if (SerchWall(TX + x, TY + y)[0] == 1) {
													ObjecY[ObjecIndex] += 2;
													// Sets CY to 2 and WY to 34, which equals shifting
													// by 2 from the 0 and 36 set just above.
													ObjecCY[ObjecIndex] = 2;
													ObjecWY[ObjecIndex] = (short)(34);
												}
												if (SerchWall(TX + x, TY + y)[0] == 1 || SerchWall(TX + x, TY + y - 1)[1] == 1 || SerchWall(TX + x + 1, TY + y - 1)[2] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
												// A side-2 wall on the same tile shifts the left
												// edge right by 4.
												if (SerchWall(TX + x, TY + y)[2] == 1) {
													ObjecX[ObjecIndex] += 4;
													ObjecCX[ObjecIndex] += 4;
													ObjecWX[ObjecIndex] -= 4;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 1) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] -= 14;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(48);
												ObjecSY[ObjecIndex] = (short)(30);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(36);
												if (SerchWall(TX + x, TY + y)[0] == 1 || SerchWall(TX + x, TY + y - 1)[1] == 1) {
													ObjecY[ObjecIndex] += 1;
													ObjecCY[ObjecIndex] += 1;
													ObjecWY[ObjecIndex] -= 1;
												}
												if (SerchWall(TX + x, TY + y)[0] == 1 || SerchWall(TX + x, TY + y - 1)[1] == 1 || SerchWall(TX + x + 1, TY + y - 1)[2] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 3) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] += 1;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(20);
												ObjecSY[ObjecIndex] = (short)(19);
												ObjecCX[ObjecIndex] = (short)(0);
												ObjecCY[ObjecIndex] = (short)(85);
												if (SerchWall(TX + x, TY + y - 1)[1] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
											} else {
												Print("呼び出されちゃダメ");
											}
										} else if (l == 2) {
											// Side 2: placed at -30 in X and +15 in Y before the
											// -3 X offset, with CX 72. Variants 0, 2 and 4 select
											// CY 0, 36 or 85.
											ObjecX[ObjecIndex] = (short)((TX + x) * 30 - 30 - (TY + y - 1) * 30 - 3);
											ObjecY[ObjecIndex] = (short)((TX + x) * 15 + 15 + (TY + y - 1) * 15 - 7 - (int)MapTakasa[TX + x][TY + y] / 20 * 15 + 2);
											if (MapTakasa[TX + x][TY + y] % 20 == 0) {
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(36);
												ObjecSY[ObjecIndex] = (short)(26);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(0);
												if (SerchWall(TX + x, TY + y)[3] == 1) {
													ObjecY[ObjecIndex] += 2;
													ObjecCY[ObjecIndex] += 2;
													ObjecWY[ObjecIndex] -= 2;
												}
												if (SerchWall(TX + x, TY + y)[3] == 1 || SerchWall(TX + x - 1, TY + y)[2] == 1 || SerchWall(TX + x - 1, TY + y + 1)[1] == 1) {
													ObjecX[ObjecIndex] += 3;
													ObjecCX[ObjecIndex] += 3;
													ObjecWX[ObjecIndex] -= 3;
												}
												// A side-1 wall on the same tile trims 3 more from
												// the right; this can combine with the left trim
												// above, taking WX from 36 to 30.
												if (SerchWall(TX + x, TY + y)[1] == 1) {
													ObjecWX[ObjecIndex] -= 3;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 2) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] -= 15;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(48);
												ObjecSY[ObjecIndex] = (short)(30);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(36);
												if (SerchWall(TX + x - 1, TY + y)[2] == 1) {
													ObjecX[ObjecIndex] += 3;
													ObjecCX[ObjecIndex] += 3;
													ObjecWX[ObjecIndex] -= 3;
												}
												if (SerchWall(TX + x - 1, TY + y)[2] == 1) {
													ObjecY[ObjecIndex] += 2;
													ObjecCY[ObjecIndex] += 2;
													ObjecWY[ObjecIndex] -= 2;
												}
											} else if (MapTakasa[TX + x][TY + y] % 20 == 4) {
												ObjecX[ObjecIndex] += 0;
												ObjecY[ObjecIndex] += 0;
												ObjecWX[ObjecIndex] = (short)(36);
												ObjecWY[ObjecIndex] = (short)(20);
												ObjecSY[ObjecIndex] = (short)(19);
												ObjecCX[ObjecIndex] = (short)(72);
												ObjecCY[ObjecIndex] = (short)(85);
												if (SerchWall(TX + x - 1, TY + y)[2] == 1) {
													ObjecX[ObjecIndex] += 3;
													ObjecCX[ObjecIndex] += 3;
													ObjecWX[ObjecIndex] -= 3;
												}
												// For variant 4, a side-2 wall on the tile to the
												// right narrows the width by 2.
												if (SerchWall(TX + x + 1, TY + y)[2] == 1) {
													ObjecWX[ObjecIndex] -= 2;
												}
											} else {
												Print("呼び出されちゃダメ");
											}
										}
										// Runs for every filled slot whatever its side. A variant
										// outside the accepted set only logs through Print, yet
										// the slot is still stamped, counted and reported.
										ObjecBill[ObjecIndex] = (short)(GameForm.BillIndex);
										if (ObjecMax <= ObjecIndex) {
											ObjecMax = ObjecIndex + 1;
										}
										ObjecRefresh = 1;
										@result = 1;
									}
								}
								l++;
							}
						}
					}
				}
			}
			// Returns 1 if any wall slot was filled, otherwise 0.
			return @result;
		}
	}
}
