/*
 * Builds one outgoing command frame in the caller's XBuf for the tag or reader operation chosen by
 * cmd, and reports the frame size through len. Each recognized case writes ESC and a command byte
 * at indices 0 and 1, then the host and reader address bytes. A selection byte derived from
 * tagSelect usually follows, then an optional 4-byte big-endian tag ID, the command's own payload,
 * and a trailing byte (usually pktID). XBuf[LENGTH] is set to len - 3. After the switch, the
 * buffer and len go to DoCRC and len is incremented once more. Invalid selections or parameters
 * return an error code straight away, which skips the DoCRC step.
 */
using System;

namespace DALVETIA
{
	public partial class APINetClass: APIConsts
	{		
		#region buildTagCommand
		/// <summary>
		/// XBuf must already be allocated and large enough for the longest frame of the chosen cmd,
		/// because every write is by index with no bounds check here. len is overwritten by every
		/// recognized case, so its incoming value matters only for an unrecognized cmd. listIndex
		/// picks which tagList entry is sent by most cases. CONFIG_TAG, ASSIGN_READER and the 0x100
		/// field-generator path always use tagList[0].
		/// </summary>
		public int BuildTagPacket(uint cmd, ushort hostAddr, ushort readerAddr, ushort repeaterAddr, ushort fieldGenAddr,
			rfTagTemp_t tagTemp, rfNewTagConfig_t tagInfo, rfTagSelect_t tagSelect, ushort cmdType, ushort pktID, ref byte[] XBuf, ref ushort len,
			ushort listIndex, uint startAddr, ushort length, byte[] data, bool longInterval, short extra)
		{
			// Stays 0 unless cmd is unrecognized. Every other error leaves the method through an
			// early return with its own code instead.
			int err = 0;
			sbyte[] upperLimitTemp1;
			upperLimitTemp1 = new sbyte[5];
			// Remembers where CONFIG_TAG reserved a byte, so the field-generator branches can fill
			// in their subcommand value after the selection and ID bytes have been written.
			ushort tagTypeIndex = 0;
			// These four locals hold intermediate values used only by SET_GEN_TEMPERATURE.
			byte numReads = 0;
			byte periodicTime = 0;
			float upperLimitTemp = 0;
			float lowerLimitTemp = 0;
			byte periodicCfg;
			// Doubles as the WRITE_USER_DATA copy counter and as the write cursor in
			// CALL_TAG_SMART_FGEN. Being a byte, it can only count up to 255.
			byte i;

			// Each case restarts len from a fixed offset after the address bytes, so frames never
			// depend on a previous call's len.
			switch (cmd)
			{
				// Sends as a WRITE_TAG frame. fieldGenAddr is read here as a set of flag bits that
				// choose what to configure, not as an address.
				case CONFIG_TAG:
					XBuf[0] = ESC;
					XBuf[1] = WRITE_TAG;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						// A reader address above UINT8_MAX needs two bytes, so SRCADDR gets
						// CONFIG_READER instead of CALL_TAG and len starts at 7 instead of 6. For
						// example, readerAddr 0x0102 writes 0x01 then 0x02. The other cases repeat
						// this same layout.
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
						len = 7;
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)(hostAddr);
						XBuf[DSTADDR2] = (byte)(readerAddr);
						len = 6;
					}

					// In this command the selection byte carries only the selection kind: 0x00 for
					// all tags, 0x40 for all of one type, 0x80 for a specific ID. A range
					// selection is rejected.
					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						XBuf[len] = 0;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						XBuf[len] = (0x40);
					}
					else if (tagSelect.selectType == SPECIFIC_ID_TAG)
					{
						XBuf[len] = (0x80);
					}
					else
					{
						// Returning here leaves XBuf partly written and len pointing past the
						// address bytes, and DoCRC is not run. Callers must not send the buffer on
						// a nonzero result.
						return (ERR_INVALID_PARAM);
					}
					len++;

					//configure a field generator
					if ((fieldGenAddr & 0x100) == 0x100)
					{
						// Bit 0x100 takes priority over every other flag. It writes 0xB0, the type
						// byte, the optional ID and then 0x12, and it ignores tagInfo entirely.
						XBuf[len] = (0xB0);
						len++;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						len++;
						// A zero tagList[0] means no ID bytes are sent. A nonzero ID goes out
						// big-endian, so 0x12345678 becomes 0x12, 0x34, 0x56, 0x78.
						if (tagSelect.tagList[0] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[0]);
							len++;
						}
						XBuf[len] = 0x12;
						len++;
					}
					else
					{
						// Skips one byte now; the flag branches below write it at tagTypeIndex
						// once they know which subcommand applies.
						tagTypeIndex = len;
						len++;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						len++;

						if (tagSelect.tagList[0] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[0]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[0]);
							len++;
						}

						//Set the firmware
						if (((fieldGenAddr & 0x2) == 0x2) && ((fieldGenAddr & 0x1) == 0x1))
						{
							// The else-if chain means only the first matching flag is encoded,
							// checked in this order: 0x1 and 0x2 together, then 0x2, 0x1, 0x4,
							// 0x10, 0x20, 0x40, 0x80. With both 0x1 and 0x2 set, the frame carries
							// the new type byte followed by the new 4-byte ID.
							XBuf[tagTypeIndex] = (0x81);

							XBuf[len] = (byte)((tagInfo.newTagType) << 5);
							len++;
							if ((fieldGenAddr & 0x1) == 0x1)
							{
								XBuf[len] = (byte)((tagInfo.newTagID) >> 24);
								len++;
								XBuf[len] = (byte)((tagInfo.newTagID) >> 16);
								len++;
								XBuf[len] = (byte)((tagInfo.newTagID) >> 8);
								len++;
								XBuf[len] = (byte)(tagInfo.newTagID);
								len++;
							}
						}

						else if ((fieldGenAddr & 0x2) == 0x2)
						{
							XBuf[tagTypeIndex] = (0x81);
							XBuf[len] = (byte)((tagInfo.newTagType) << 5);
							len++;
						}

						else if ((fieldGenAddr & 0x1) == 0x1)
						{
							XBuf[tagTypeIndex] = (0x82);
							XBuf[len] = (byte)((tagInfo.newTagID) >> 24);
							len++;
							XBuf[len] = (byte)((tagInfo.newTagID) >> 16);
							len++;
							XBuf[len] = (byte)((tagInfo.newTagID) >> 8);
							len++;
							XBuf[len] = (byte)(tagInfo.newTagID);
							len++;
						}

						else if ((fieldGenAddr & 0x4) == 0x4)
						{
							XBuf[tagTypeIndex] = (0x86);
							// Packs halved values into two nibbles. For example, timeInField 6 and
							// groupCount 4 give (3 << 4) | 2 = 0x32. A halved timeInField of 16 or
							// more loses its high bits in the byte shift.
							XBuf[len] = (byte)((tagInfo.timeInField) / 2);
							XBuf[len] = (byte)((XBuf[len]) << 4);
							XBuf[len] |= (byte)((tagInfo.groupCount) / 2);
							len++;
						}

						else if ((fieldGenAddr & 0x10) == 0x10)
						{
							XBuf[tagTypeIndex] = (0x87);
							XBuf[len] = 0;
							if (tagInfo.resendTimeType == 'Q')
								XBuf[len] = 0x40;
							else if (tagInfo.resendTimeType == 'P')
								XBuf[len] = 0x80;

							// The 'Q' or 'P' marker occupies the top bits, then the high byte of
							// resendTime divided by 100 is ORed in. For example, resendTime 0x0205
							// with 'Q' gives 0x40 | (0x0200 / 100 = 5) = 0x45, then 0x05.
							XBuf[len] |= (byte)(((tagInfo.resendTime) & 0xFF00) / 100);
							len++;
							XBuf[len] = (byte)((tagInfo.resendTime) & (0xFF));
							len++;
						}

						else if ((fieldGenAddr & 0x20) == 0x20)
						{
							XBuf[tagTypeIndex] = (0x81);

							XBuf[len] = (byte)((tagSelect.tagType) << 5);
							// Sets bits 0x10 and 0x08 under the type bits. The 0x40 and 0x80
							// branches below each set only one of those two bits and clear the
							// other.
							XBuf[len] |= (0x18);

							len++;
						}

						else if ((fieldGenAddr & 0x40) == 0x40)
						{
							XBuf[tagTypeIndex] = (0x81);

							XBuf[len] = (byte)((tagSelect.tagType) << 5);
							XBuf[len] |= (0x10);
							// Clearing 0x08 after setting 0x10 makes the low flag bits exactly
							// 0x10 whatever tagType shifted in.
							XBuf[len] &= 0xF7;

							len++;
						}

						else if ((fieldGenAddr & 0x80) == 0x80)
						{
							XBuf[tagTypeIndex] = (0x81);

							XBuf[len] = (byte)((tagSelect.tagType) << 5);
							XBuf[len] |= (0x8);
							// Clearing 0x10 leaves only 0x08 among these two flag bits.
							XBuf[len] &= 0xEF;

							len++;
						}
					}

					// pktID is truncated to its low byte. It closes the frame before the length
					// byte is stamped.
					XBuf[len] = (byte)(pktID);
					len++;

					// The length field counts the bytes from index 3 onward. For example, a
					// finished len of 12 stores 9.
					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				// Both commands share one body; cmd itself is copied into XBuf[1] as the command
				// byte.
				case GEN_ON:
				case GEN_STBY:
					XBuf[0] = ESC;
					XBuf[1] = (byte)cmd;

					//add the destination address
					if (cmdType == ALL_READERS)
						readerAddr = 0;

					// After an ALL_READERS request has forced readerAddr to 0, this always takes
					// the one-byte branch and sends reader 0.
					if (readerAddr > UINT8_MAX)
					{
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
						len = 7;
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)(hostAddr);
						XBuf[DSTADDR2] = (byte)(readerAddr);
						len = 6;
					}

					// Selection-byte bits used by the call-style commands: 0x01 long interval,
					// 0x04 LED, 0x08 speaker, 0x10 range selection, and the tag type in the top
					// three bits.
					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[len] = 1;
						else
							XBuf[len] = 0;

						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						// Shifting by 5 moves the type into bits 5 to 7. For example, tagType 3
						// gives 0x60, and any bits above the third are lost in the byte cast.
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						// The range form takes its low bits from GetRangeIndex and marks itself
						// with 0x10. It does not carry the long-interval, LED or speaker flags.
						XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
						XBuf[len] |= 0x10;
						len++;

						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
						else
						{
							// A range selection must name a nonzero tag, so a zero entry at
							// listIndex fails before the trailer is written.
							return (ERR_INVALID_PARAM);
						}
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;

						// Unlike the range form, a zero ID here is not an error; the four ID bytes
						// are simply left out and the frame is four bytes shorter.
						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}

					XBuf[len] = (byte)pktID;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);
					break;

				// Same frame layout as GEN_ON and GEN_STBY, except that ALL_READERS does not reset
				// readerAddr, so the caller's address is sent as given.
				case GEN_OFF:
					XBuf[0] = ESC;
					XBuf[1] = (byte)GEN_OFF;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
						len = 7;
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)(hostAddr);
						XBuf[DSTADDR2] = (byte)(readerAddr);
						len = 6;
					}

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[len] = 1;
						else
							XBuf[len] = 0;

						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
						XBuf[len] |= 0x10;
						len++;

						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
						else
						{
							return (ERR_INVALID_PARAM);
						}
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;

						if ((tagSelect.tagList[listIndex] != 0))
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}

					XBuf[len] = (byte)pktID;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				// Sent as a CALL_TAG frame. When fieldGenAddr is nonzero, its low byte is inserted
				// right after the reader address and every later offset shifts by one.
				case CALL_FIELD:
					XBuf[0] = ESC;
					XBuf[1] = CALL_TAG;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						// For example, readerAddr 0x0102 with fieldGenAddr 5 writes 0x01, 0x02,
						// 0x05 and starts the selection byte at len 8.
						if (fieldGenAddr > 0)        //call field extra byte is added
						{
							XBuf[SRCADDR] = CONFIG_READER;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							XBuf[DSTADDR2 + 2] = (byte)(fieldGenAddr);
							len = 8;
						}
						else
						{
							XBuf[SRCADDR] = CONFIG_READER;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							len = 7;
						}
					}
					else
					{
						if (fieldGenAddr > 0)        //call field extra byte is added
						{
							XBuf[SRCADDR] = CALL_TAG;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)(readerAddr);
							XBuf[DSTADDR2 + 1] = (byte)(fieldGenAddr);
							len = 7;
						}
						else
						{
							XBuf[SRCADDR] = CALL_TAG;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)(readerAddr);
							len = 6;
						}
					}

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[len] = 1;
						else
							XBuf[len] = 0;

						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
						XBuf[len] |= 0x10;
						len++;

						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
						else
						{
							return (ERR_INVALID_PARAM);
						}
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						if (tagSelect.ledOn)
							XBuf[len] |= 0x04;
						if (tagSelect.speakerOn)
							XBuf[len] |= 0x08;

						len++;

						if ((tagSelect.tagList[listIndex] != 0))
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}
					XBuf[len] = (byte)pktID;
					len++;

					// Convert.ToByte throws OverflowException if len - 3 exceeds 255, whereas the
					// plain casts in other cases silently keep only the low byte.
					XBuf[LENGTH] = System.Convert.ToByte((len) - 3);

					break;

				// Payload order: a 2-byte start address, a selection byte, an optional ID, then up
				// to the clamped number of data bytes and pktID.
				case WRITE_USER_DATA:
					XBuf[0] = ESC;
					XBuf[1] = WRITE_TAG;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
						len = 7;
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)(readerAddr);
						len = 6;
					}

					// Writes startAddr big-endian; only its low 16 bits count. For example, 0x0123
					// writes 0x01 and 0x23.
					XBuf[len] = 0;
					XBuf[len] |= (byte)((startAddr) >> 8);
					len++;
					XBuf[len] = (byte)(((ushort)startAddr) & (0xFF));
					len++;

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[len] = 1;
						else
							XBuf[len] = 0;
						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						// len - 2 points back at the high start-address byte. Setting its 0x80 bit
						// tells the receiver a selection other than all tags follows; for example,
						// 0x01 becomes 0x81.
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
					{
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
						XBuf[len] |= 0x10;
						len++;

						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
						else
							return (ERR_INVALID_PARAM);
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						len++;

						// In this command the ID bytes are written even when the entry is zero, so
						// the frame length does not depend on the ID value.
						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
						len++;
						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
						len++;
						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
						len++;
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}


					// The byte count is capped at the value of READ_TAG before copying. data must
					// hold at least the capped number of bytes, or indexing throws.
					if (length > READ_TAG)
						length = READ_TAG;

					// Copies data in order into the frame directly after the selection and ID
					// bytes; a length of 0 copies nothing.
					for (i = 0; i < length; i++)
					{
						XBuf[len] = data[i];
						len++;
					}

					XBuf[len] = (byte)pktID;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				// Shares WRITE_USER_DATA's start-address and selection layout, but it sends a
				// requested byte count instead of data.
				case READ_USER_DATA:
					XBuf[0] = ESC;
					XBuf[1] = READ_TAG;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						if (cmdType == SPECIFIC_READER)
						{
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							len = 7;
						}
						else
						{
							// When cmdType is not SPECIFIC_READER, no reader address bytes are
							// written. The start address then begins at offset 5 and DSTADDR2
							// onward is overwritten by the payload.
							len = 5;
						}
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)(hostAddr);
						if (cmdType == SPECIFIC_READER)
						{
							XBuf[DSTADDR2] = (byte)(readerAddr);
							len = 6;
						}
						else
						{
							len = 5;
						}
					}

					XBuf[len] = 0;
					XBuf[len] |= (byte)((startAddr) >> 8);
					len++;
					XBuf[len] = (byte)(((ushort)startAddr) & (0xFF));
					len++;

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[len] = 1;
						else
							XBuf[len] = 0;
						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
					{
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);
						XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
						XBuf[len] |= 0x10;
						len++;

						if (tagSelect.tagList[listIndex] != 0)
						{
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
							len++;
							XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
							len++;
							XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
							len++;
						}
						else
							return (ERR_INVALID_PARAM);
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						XBuf[len - 2] |= 0x80;
						XBuf[len] = (byte)tagSelect.tagType;
						XBuf[len] = (byte)((XBuf[len]) << 5);

						if (longInterval)
							XBuf[len] |= 1;
						len++;

						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 24);
						len++;
						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 16);
						len++;
						XBuf[len] = (byte)((tagSelect.tagList[listIndex]) >> 8);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex]);
						len++;
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}

					// The requested read length is sent as one byte, so only its low 8 bits reach
					// the tag.
					XBuf[len] = (byte)length;
					len++;

					XBuf[len] = (byte)pktID;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);
					break;


				// Uses fixed offsets from DSTADDR2 instead of a running len. Final len ranges from
				// 12 to 14, depending on whether the reader and assigned-reader addresses each
				// need one or two bytes.
				case ASSIGN_READER:
					XBuf[0] = ESC;
					XBuf[1] = (byte)ASSIGN_READER;

					//add the destination address
					if (readerAddr > UINT8_MAX)
					{
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR1] = (byte)hostAddr;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);

						// The selection byte is always present here. Only a range selection adds
						// GetRangeIndex bits and 0x10; every other selectType sends the bare type
						// bits without validation.
						XBuf[DSTADDR2 + 2] = (byte)(tagSelect.tagType << 5);
						if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
						{
							XBuf[DSTADDR2 + 2] |= GetRangeIndex(tagSelect.rangeIndex);
							XBuf[DSTADDR2 + 2] |= 0x10;
						}

						XBuf[DSTADDR2 + 3] = (byte)(tagSelect.tagList[0] >> 24);
						XBuf[DSTADDR2 + 4] = (byte)(tagSelect.tagList[0] >> 16);
						XBuf[DSTADDR2 + 5] = (byte)(tagSelect.tagList[0] >> 8);
						XBuf[DSTADDR2 + 6] = (byte)(tagSelect.tagList[0] & 0xFF);

						// For example, assignedReader 0x0203 writes 0x02, 0x03 and makes the frame
						// one byte longer than a one-byte assignment such as 0x05.
						if (tagInfo.assignedReader > UINT8_MAX)
						{
							XBuf[DSTADDR2 + 7] = (byte)(tagInfo.assignedReader >> 8);
							XBuf[DSTADDR2 + 8] = (byte)(tagInfo.assignedReader & 0xFF);
							len = 14;
						}
						else
						{
							XBuf[DSTADDR2 + 7] = (byte)(tagInfo.assignedReader);
							len = 13;
						}
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)(hostAddr);
						XBuf[DSTADDR2] = (byte)(readerAddr);

						XBuf[DSTADDR2 + 1] = (byte)(tagSelect.tagType << 5);
						if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
						{
							XBuf[DSTADDR2 + 1] |= GetRangeIndex(tagSelect.rangeIndex);
							XBuf[DSTADDR2 + 1] |= 0x10;
						}

						XBuf[DSTADDR2 + 2] = (byte)(tagSelect.tagList[0] >> 24);
						XBuf[DSTADDR2 + 3] = (byte)(tagSelect.tagList[0] >> 16);
						XBuf[DSTADDR2 + 4] = (byte)(tagSelect.tagList[0] >> 8);
						XBuf[DSTADDR2 + 5] = (byte)(tagSelect.tagList[0] & 0xFF);

						if (tagInfo.assignedReader > UINT8_MAX)
						{
							XBuf[DSTADDR2 + 6] = (byte)(tagInfo.assignedReader >> 8);
							XBuf[DSTADDR2 + 7] = (byte)(tagInfo.assignedReader & 0xFF);
							len = 13;
						}
						else
						{
							XBuf[DSTADDR2 + 6] = (byte)(tagInfo.assignedReader);
							len = 12;
						}
					}
					XBuf[len] = (byte)pktID;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);
					break;

				// Builds with the byte cursor i and copies it into len only at the end.
				case CALL_TAG_SMART_FGEN:
					XBuf[0] = ESC;
					XBuf[1] = 0x39;
					XBuf[DSTADDR1] = (byte)hostAddr;

					//add the destination address
					if (readerAddr >= UINT8_MAX)
					{
						// This test uses >=, so a readerAddr equal to UINT8_MAX is sent as two
						// bytes here.
						XBuf[SRCADDR] = CONFIG_READER;
						XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
						XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
						i = 7;
					}
					else
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR2] = (byte)(readerAddr);
						i = 6;
					}

					// Fixed prefix: the command code itself, then 0x10, then the field-generator
					// byte.
					XBuf[i] = (byte)(CALL_TAG_SMART_FGEN);
					i++;
					XBuf[i] = 0x10;
					i++;
					// extra equal to 1 sends 0 in place of the field-generator address; any other
					// value sends the low byte of fieldGenAddr.
					if (extra == 1)
						XBuf[i] = 0;
					else
						XBuf[i] = (byte)fieldGenAddr;
					i++;

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						if (longInterval)
							XBuf[i] = 1;
						else
							XBuf[i] = 0;
						i++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						XBuf[i] = (byte)tagSelect.tagType;
						XBuf[i] = (byte)((XBuf[i]) << 5);
						i++;
					}
					else if ((tagSelect.selectType == SPECIFIC_ID_TAG) || (tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST))
					{
						// For a specific-ID call, a zero tagType omits the type byte and a zero
						// numTags omits the ID. Frame length therefore varies from 0 to 5 bytes in
						// this part.
						if (tagSelect.tagType != 0)
						{
							XBuf[i] = (byte)tagSelect.tagType;
							XBuf[i] = (byte)((XBuf[i]) << 5);
							i++;
						}

						if (tagSelect.numTags != 0)
						{
							XBuf[i] = (byte)(tagSelect.tagList[listIndex] >> 24);
							i++;
							XBuf[i] = (byte)(tagSelect.tagList[listIndex] >> 16);
							i++;
							XBuf[i] = (byte)(tagSelect.tagList[listIndex] >> 8);
							i++;
							XBuf[i] = (byte)(tagSelect.tagList[listIndex] & 0xFF);
							i++;
						}
					}
					else
					{
						// Selections not listed above, including a range selection, get
						// ERR_SPECIFIED_FUNCTIONALITY_NOT_ENABLED rather than ERR_INVALID_PARAM.
						return (ERR_SPECIFIED_FUNCTIONALITY_NOT_ENABLED);
					}

					XBuf[i] = (byte)pktID;
					i++;
					// len takes its value only here, so every earlier return in this case leaves
					// the caller's len unchanged.
					len = i;
					XBuf[LENGTH] = (byte)((i) - 3);
					break;

				// Sent as a READ_TAG frame. ALL_READERS drops the reader address entirely and
				// starts the payload at offset 5.
				case CALL_GEN_TEMPERATURE:
					XBuf[0] = ESC;
					XBuf[1] = READ_TAG;
					//add the destination address
					if (cmdType == ALL_READERS)
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)hostAddr;
						len = 5;
					}
					else
					{
						if (readerAddr > UINT8_MAX)
						{
							XBuf[SRCADDR] = CONFIG_READER;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							len = 7;
						}
						else
						{
							XBuf[SRCADDR] = CALL_TAG;
							XBuf[DSTADDR1] = (byte)(hostAddr);
							XBuf[DSTADDR2] = (byte)(readerAddr);
							len = 6;
						}
					}
					//write address set to 0
					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						// A configuration byte leads the payload: 0x00, 0x40 or 0x80 by selection
						// kind. Only the first two forms carry the long-interval bit here.
						periodicCfg = 0x00;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						periodicCfg = 0x40;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
							(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						periodicCfg = 0x80;
						XBuf[len] = periodicCfg;
						len++;
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}


					XBuf[len]  = 0x90;
					len++;

					if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
						(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						// For specific selections the type byte comes from this fixed mapping
						// instead of tagType << 5: TAG_125_KHZ 0x20, TELNET_TAG_GEN 0x60,
						// TAG_13_56 0x40.
						if (tagSelect.tagType == TAG_125_KHZ)
							XBuf[len] = (0x20);
						else if (tagSelect.tagType == TELNET_TAG_GEN)
							XBuf[len] = (0x60);
						else if (tagSelect.tagType == TAG_13_56)
							XBuf[len] = (0x40);

						// A range selection ORs in the range bits and 0x10; a specific-ID
						// selection may instead set the long-interval bit 0x01.
						if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
						{
							XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
							XBuf[len] |= 0x10;
						}
						else
						{
							if (longInterval)
								XBuf[len] |= 1;
						}

						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 24);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 16);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 8);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] & 0xFF);
						len++;
					}

					// The command code takes the place of pktID as the final byte, so pktID is not
					// sent in this frame.
					XBuf[len] = 0x06;
					len++;

					XBuf[len] = (byte)CALL_GEN_TEMPERATURE;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				// Same layout as CALL_GEN_TEMPERATURE, but it is sent as a WRITE_TAG frame and
				// uses 0xB0 and 0x10 where that case uses 0x90 and 0x06.
				case 147:
					XBuf[0] = ESC;
					XBuf[1] = WRITE_TAG;
					//add the destination address
					if (cmdType == ALL_READERS)
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)hostAddr;
						len = 5;
					}
					else
					{
						if (readerAddr > UINT8_MAX)
						{
							XBuf[SRCADDR] = CONFIG_READER;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							len = 7;
						}
						else
						{
							XBuf[SRCADDR] = CALL_TAG;
							XBuf[DSTADDR1] = (byte)(hostAddr);
							XBuf[DSTADDR2] = (byte)(readerAddr);
							len = 6;
						}
					}

					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						periodicCfg = 0x00;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						periodicCfg = 0x40;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
							(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						periodicCfg = 0x80;
						XBuf[len] = periodicCfg;
						len++;
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}

					XBuf[len] = 0xB0;
					len++;

					if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
						(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						if (tagSelect.tagType == TAG_125_KHZ)
							XBuf[len] = (0x20);
						else if (tagSelect.tagType == TELNET_TAG_GEN)
							XBuf[len] = (0x60);
						else if (tagSelect.tagType == TAG_13_56)
							XBuf[len] = (0x40);

						if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
						{
							XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
							XBuf[len] |= 0x10;
						}
						else
						{
							if (longInterval)
								XBuf[len] |= 1;
						}

						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 24);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 16);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 8);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] & 0xFF);
						len++;
					}

					XBuf[len] = 0x10;
					len++;

					// 0x93 equals this case's value 147, matching how the neighbouring temperature
					// cases end with their own command code.
					XBuf[len] = 0x93;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				// Shares the header and selection layout of CALL_GEN_TEMPERATURE, then appends six
				// bytes of temperature settings and ends with the command code.
				case SET_GEN_TEMPERATURE:
					XBuf[0] = ESC;
					XBuf[1] = WRITE_TAG;
					//add the destination address
					if (cmdType == ALL_READERS)
					{
						XBuf[SRCADDR] = CALL_TAG;
						XBuf[DSTADDR1] = (byte)hostAddr;
						len = 5;
					}
					else
					{
						if (readerAddr > UINT8_MAX)
						{
							XBuf[SRCADDR] = CONFIG_READER;
							XBuf[DSTADDR1] = (byte)hostAddr;
							XBuf[DSTADDR2] = (byte)((readerAddr) >> 8);
							XBuf[DSTADDR2 + 1] = (byte)((readerAddr) & 0xFF);
							len = 7;
						}
						else
						{
							XBuf[SRCADDR] = CALL_TAG;
							XBuf[DSTADDR1] = (byte)(hostAddr);
							XBuf[DSTADDR2] = (byte)(readerAddr);
							len = 6;
						}
					}
					//write address set to 0
					if (tagSelect.selectType == ALL_TYPE_TAG)
					{
						periodicCfg = 0x00;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == ALL_OF_A_TYPE_TAG)
					{
						periodicCfg = 0x40;
						XBuf[len] = periodicCfg;
						if (longInterval)
							XBuf[len] |= 1;
						len++;
					}
					else if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
							(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						periodicCfg = 0x80;
						XBuf[len] = periodicCfg;
						len++;
					}
					else
					{
						return (ERR_INVALID_PARAM);
					}


                    XBuf[len] = 0x90;
					len++;

					if (tagSelect.selectType == SPECIFIC_ID_TAG || tagSelect.selectType == SPECIFIC_ID_TAG_BROADCAST ||
						(tagSelect.selectType == SPECIFIC_RANGE_TAG))
					{
						if (tagSelect.tagType == TAG_125_KHZ)
							XBuf[len] = (0x20);
						else if (tagSelect.tagType == TELNET_TAG_GEN)
							XBuf[len] = (0x60);
						else if (tagSelect.tagType == TAG_13_56)
							XBuf[len] = (0x40);

						if (tagSelect.selectType == SPECIFIC_RANGE_TAG)
						{
							XBuf[len] |= GetRangeIndex(tagSelect.rangeIndex);
							XBuf[len] |= 0x10;
						}
						else
						{
							if (longInterval)
								XBuf[len] |= 1;
						}

						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 24);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 16);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] >> 8);
						len++;
						XBuf[len] = (byte)(tagSelect.tagList[listIndex] & 0xFF);
						len++;
					}

					// Only averages of 4, 8 or 16 reads are encodable, as codes 0, 1 and 2. Any
					// other value fails after the header and selection bytes have already been
					// written.
					switch (tagTemp.numReadAve)
					{
						case 4:
							numReads = 0;
							break;

						case 8:
							numReads = 1;
							break;

						case 16:
							numReads = 2;
							break;

						default:
							return (ERR_INVALID_PARAM);
					}

					// Report flags share the byte with the average code: 0x04 below lower limit,
					// 0x08 above upper limit, 0x80 periodic.
					if (tagTemp.rptUnderLowerLimit)
						numReads |= (0x04);

					if (tagTemp.rptOverUpperLimit)
						numReads |= (0x08);

					if (tagTemp.rptPeriodicRead)
						numReads |= (0x80);

					// The period must be 1 to 127 so that it fits in 7 bits beside the 0x80 'P'
					// marker.
					if ((tagTemp.periodicRptTime <= 0) || (tagTemp.periodicRptTime >= 128))
					{
						return (ERR_INVALID_PARAM);
					}

					if (tagTemp.periodicTimeType == 'P')
						periodicTime = 0x80;
					else
						periodicTime = 0;

					// For example, periodicRptTime 30 with type 'P' gives 0x80 | 30 = 0x9E; any
					// other type gives 0x1E.
					periodicTime |= (byte)(tagTemp.periodicRptTime);

					// Limits are offset by tagTempCalib and must not go negative. They are then
					// scaled by 16, so 25.5 with zero calibration becomes 408.
					if ((tagTemp.upperLimitTemp + tagTempCalib) < 0) return (ERR_TEMP_RPT_RANGE);
					upperLimitTemp = (tagTemp.upperLimitTemp + tagTempCalib) * 16;

					if ((tagTemp.lowerLimitTemp + tagTempCalib) < 0) return (ERR_TEMP_RPT_RANGE);
					lowerLimitTemp = (tagTemp.lowerLimitTemp + tagTempCalib) * 16;

					XBuf[len] = (byte)(numReads);
					len++;

					XBuf[len] = (byte)(periodicTime);
					len++;

					// Each scaled limit is truncated to int and sent big-endian. For example, 408
					// = 0x0198 writes 0x01 then 0x98.
					XBuf[len] = (byte)((int)(upperLimitTemp) >> 8);
					len++;

					XBuf[len] = (byte)((int)(upperLimitTemp) & 0xFF);
					len++;

					XBuf[len] = (byte)((int)(lowerLimitTemp) >> 8);
					len++;

					XBuf[len] = (byte)((int)(lowerLimitTemp) & 0xFF);
					len++;

					XBuf[len] = (byte)SET_GEN_TEMPERATURE;
					len++;

					XBuf[LENGTH] = (byte)((len) - 3);

					break;

				default:
					// An unrecognized cmd writes nothing into XBuf, yet it still falls through to
					// DoCRC with whatever len the caller passed in.
					err = ERR_INVALID_CMD;
					break;
			}

			// Runs only for frames that finished their case, after the length byte is set. It
			// receives both the buffer and len by reference.
			DoCRC(ref XBuf, ref len);

			// The caller receives len one higher than the value left after DoCRC, and that value
			// is what its frame size must be based on.
			len++;
			return (err);
		}
		#endregion
	}
}
