/*
 * Decodes one received radio-network frame and turns it into a reader event or a tag event for the
 * registered callbacks. Byte 1 picks a command handler, byte 2 gives the payload length, and three
 * bits of byte 3 pick an address layout that shifts where the reader, host, repeater and payload
 * bytes sit. Most handlers look up the command they answer in rfPendingAckQue through GetpktIndex,
 * GetpktIndexTag or GetpktIndexCallTag. They copy the event and command types from that entry and
 * mark it responded and, unless it is a broadcast, no longer pending. The event reaches
 * rdrCallback or tagCallback only while readerRegistered or tagRegistered is set.
 */
using DALVETIA;
using System;

namespace DALVETIA
{
	public partial class APINetClass : APIConsts
	{
		/// <summary>
		/// Expects one whole frame in recvBuf and returns without effect if its length is not
		/// plausible. State that outlives a call is the tag field, the rfPendingAckQue entries and,
		/// for memory reads, lastCmdIsReadMem, readMemBytes and gotReadTagCmd. Command 48 can also
		/// send a reply packet.
		/// </summary>
		private void PacketParser(byte[] recvBuf)
		{
			// Scratch locals shared by every case, roles as used below: a is the command code, c
			// the reader address, b the host, d the repeater, g the packet ID byte, f a frame
			// offset or a queue index, i a read cursor, h the length byte, l a 32-bit tag ID, o a
			// tag status or type, n a status or setting byte. A value a handler does not assign
			// stays at its zero default and reaches the event as zero.
			int a = 0;
			byte b = 0;
			uint c = 0;
			uint d = 0;
			byte e = 0;
			int f = 0;
			ushort g = 0;
			short h = 0;
			short i = 0;
			short j = 0;
			short k = 0;
			uint l = 0;
			short m = 0;
			byte n = 0;
			byte o = 0;
			// p, q and r start false. Case 12 only ever sets q and r to true, so a clear bit
			// reaches the event through these initial values.
			bool p = false;
			bool q = false;
			bool r = false;
			// Byte 2 is the length field, and the frame must hold that many bytes plus three, so
			// every index up to recvBuf[2] + 2 is in range. Example: recvBuf[2] = 8 needs at least
			// 11 bytes, and recvBuf[10] is then the last byte the check covers.
			if (recvBuf == null || recvBuf.Length < 4 || recvBuf.Length < recvBuf[2] + 3)
			{
				return;
			}
			// Byte 1 carries the command code. The values 255 and 145 are used as they stand; any
			// other value has its top bit stripped further down.
			byte au = recvBuf[1];
			a = au;

			bool aw;
			if (au != 255)
			{
				byte av = recvBuf[1];
				a = av;
			aw = av == 145;
			}
			else
			{
			aw = true;
			}
			rfReaderEvent_t s;

			rfTagEvent_t t;
			bool u, v;
			rfSmartFGen_t w;
			byte[] x;
			ushort y;
			byte z;
			ushort aa;
			byte ab;
			bool ac;
			byte ad, ae;
			bool af, ag;
			uint ah;
			byte ai;
			int aj;
			byte ak, al, am;
			bool an, ao, ap, aq;
			byte ar;

			// @as is a reused condition flag that holds the negation of the test it guards, so
			// each if (!@as) block runs when that test holds. Here it is true for codes 255 and
			// 145.
			bool @as = aw;
			if (!@as)
			{
				// Drops bit 7 of byte 1, so 0x86 and 0x06 both select case 6.
				a = recvBuf[1] & 0x7F;
			}

			// Both events are built fresh for each frame. The reader event gets a 16-byte data
			// area and the tag event a 255-byte tag data buffer, which is the span the memory-read
			// path clears and fills.
			s = new rfReaderEvent_t();
			s.data = new byte[16];

			t = new rfTagEvent_t();
			t.tag.data = new byte[255];

			// Each case returns when it is done. Codes with no case fall to default and are
			// dropped.
			switch (a)
			{
				case 255:
				{
					// h is the length byte, and g is the last byte that length covers, which this
					// frame uses as its packet ID.
					h = recvBuf[2];
					g = recvBuf[h + 2];
					// Bits 3–5 of byte 3 (mask 0x38) choose the address layout. Value 16 puts a
					// one-byte reader address at [4] and the host at [5]. The embedded command
					// code at [6] replaces a, and the status byte follows at [7]. A tag ID follows
					// only when the length byte exceeds 7.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						a = recvBuf[6];
						n = recvBuf[7];
						i = 8;
						tag = h > 7;
					}
					else
					{
						// The POWER_UP layout uses a two-byte big-endian reader address at
						// [4]–[5], which moves host, command and status one byte later. Example:
						// bytes 0x01 and 0x2C give reader 300. Any other layout is dropped.
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + (uint) recvBuf[5]);
							b = recvBuf[6];
							a = recvBuf[7];
							n = recvBuf[8];
							i = 9;
							tag = h > 8;
						}
						else
						{
							return;
						}
					}

					@as = !tag;
					if (!@as)
					{
						// The byte at i carries the tag type in its top three bits, so 0x47 gives
						// type 2. The next four bytes form the tag ID, most significant byte
						// first.
						t.tag.tagType = (byte)(recvBuf[i] >> 5);
						i = (short) (i + 1);
						l = (uint) (recvBuf[i] * Math.Pow(2, 24)) + (uint) (recvBuf[i + 1] * Math.Pow(2, 16)) + (uint) (recvBuf[i + 2] * Math.Pow(2, 8)) + recvBuf[i + 3];
						t.tag.id = l;
						i = (short) (i + 5);
						// With a tag ID, the pending entry is matched on packet ID, embedded
						// command, reader and tag. Without one, it is matched on packet ID,
						// command and reader only.
						f = GetpktIndexTag(g, (uint)a, System.Convert.ToUInt16(c), l, -1);
					}
					else
					{
						f = GetpktIndex(g, (uint)a, System.Convert.ToUInt16(c));
					}

					s.pktID = g;
					s.reader = System.Convert.ToUInt16(c);
					s.host = b;
					s.repeater = 0;
					// k is what GetErrorStatus returns for the status byte. The branches below
					// compare it with -104 and 190.
					k = GetErrorStatus(n);
					// Only a positive index counts as a match here. The one special case is a
					// SET_RDR_FS reply to an entry whose eventType is 197 with k equal to -104. It
					// is reported with the entry's event and command types, eventStatus 0 and
					// data[0] = 20, and the entry is closed.
					@as = f <= 0;
					if (!@as)
					{
						@as = !(a == SET_RDR_FS && rfPendingAckQue[f].eventType == 197) || k != -104;
						if (!@as)
						{
							s.pktID = g;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = 0;
							s.eventType = rfPendingAckQue[f].eventType;
							s.cmdType = rfPendingAckQue[f].cmdType;
							s.data[0] = 20;
							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
					}

					// Every other reply is delivered even without a matching entry. k = 190
					// becomes eventType 190 with eventStatus 3 and no error. Any other k becomes
					// eventType 150 carrying k as errorStatus. The queue entry is not touched on
					// this path.
					if (k == 190)
					{
						s.errorStatus = 0;
						s.eventStatus = 3;
						s.eventType = 190;
					}
					else
					{
						s.errorStatus = k;
						s.eventStatus = 0;
						s.eventType = 150;
					}

					@as = !readerRegistered;
					if (!@as)
					{
						rdrCallback(s);
					}
					return;
				}

				case 49:
				case 50:
				{
					// Tag sighting frames set the tag field. Layout 16 keeps the tag ID at [6]–[9]
					// and the tag status byte at index CALL_TAG.
					tag = true;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];

						// For TAG_DETECTED the event type is 131, and a field generator byte is
						// taken from recvBuf[length + 1] only when the length equals CALL_TAG.
						// Other codes give event 132, take the field generator from
						// recvBuf[length] when the length equals WRITE_TAG, and take RSSI from
						// recvBuf[length + 1]. For 131, RSSI stays 0.
						@as = a != TAG_DETECTED;
						if (!@as)
						{
							@as = recvBuf[2] != CALL_TAG;
							if (!@as)
							{
								t.fGenerator = recvBuf[recvBuf[2] + 1];
							}
							else
							{
								t.fGenerator = 0;
							}

							t.eventType = 131;
						}
						else
						{
							@as = recvBuf[2] != WRITE_TAG;
							if (!@as)
							{
								t.fGenerator = recvBuf[recvBuf[2]];
							}
							else
							{
								t.fGenerator = 0;
							}

							m = recvBuf[recvBuf[2] + 1];
							t.eventType = 132;
						}

						// As elsewhere, the packet ID is read from recvBuf[length + 2], the last
						// byte the length guard covers.
						g = recvBuf[recvBuf[2] + 2];
						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.eventStatus = 0;
						// Big-endian tag ID. Example: bytes 00 01 E2 40 give 123456.
						t.tag.id = (uint)(recvBuf[6] * Math.Pow(2, 24) + recvBuf[7] * Math.Pow(2, 16) + recvBuf[8] * Math.Pow(2, 8) + recvBuf[9]);
						t.RSSI = m;
						// The status byte packs the type in bits 7–5, tamper as bit 1 set with bit
						// 2 clear, continuous field in bit 2, bidirectional in bit 3 and enabled
						// in bit 4. Battery low is reported false. Example: 0x3A gives type 1,
						// enabled, bidirectional, no continuous field, and tamper true.
						t.tag.tagType = Convert.ToByte((recvBuf[CALL_TAG] & 0xE0) >> 5);
						t.tag.status.batteryLow = false;
						u = Convert.ToBoolean((byte)((recvBuf[CALL_TAG] & 0x02) >> 1));
						v = !Convert.ToBoolean((byte)((recvBuf[CALL_TAG] & 0x04) >> 2));
						@as = u & v;
						if (!@as)
						{
							t.tag.status.tamperSwitch = false;
						}
						else
						{
							t.tag.status.tamperSwitch = true;
						}

						@as = (recvBuf[CALL_TAG] & 0x04) >> 2 != 0;
						if (!@as)
						{
							t.tag.status.continuousField = false;
						}
						else
						{
							t.tag.status.continuousField = true;
						}

						@as = (recvBuf[CALL_TAG] & 0x08) >> 3 != 0;
						if (!@as)
						{
							t.tag.status.bidirectional = false;
						}
						else
						{
							t.tag.status.bidirectional = true;
						}

						@as = (recvBuf[CALL_TAG] & 0x10) >> 4 != 0;
						if (!@as)
						{
							t.tag.status.enabled = false;
						}
						else
						{
							t.tag.status.enabled = true;
						}

						t.tag.status.type = Convert.ToByte((recvBuf[CALL_TAG] & 0xE0) >> 5);

					}
					else
					{
						// The two-byte reader address moves everything one byte later. The tag ID
						// runs from [7] through index CALL_TAG, the status byte sits at index
						// WRITE_TAG, and the field generator length tests move to WRITE_TAG and
						// READ_TAG.
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint) (recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5];
							b = recvBuf[6];

							@as = a != TAG_DETECTED;
							if (!@as)
							{
								@as = recvBuf[2] != WRITE_TAG;
								if (!@as)
								{
									t.fGenerator = recvBuf[recvBuf[2] + 1];
								}
								else
								{
									t.fGenerator = 0;
								}

								t.eventType = 131;
							}
							else
							{
								@as = recvBuf[2] != READ_TAG;
								if (!@as)
								{
									t.fGenerator = recvBuf[recvBuf[2]];
								}
								else
								{
									t.fGenerator = 0;
								}

								m = recvBuf[recvBuf[2] + 1];
								t.eventType = 132;
							}

							g = recvBuf[recvBuf[2] + 2];
							t.reader = System.Convert.ToUInt16(c);
							t.eventStatus = 0;
							t.tag.id = (uint)(recvBuf[7] * Math.Pow(2, 24) + recvBuf[8] * Math.Pow(2, 16) + recvBuf[9] * Math.Pow(2, 8) + recvBuf[CALL_TAG]);
							t.RSSI = m;
							t.tag.tagType = Convert.ToByte((recvBuf[WRITE_TAG] & 0xE0) >> 5);
							t.tag.status.batteryLow = false;
							u = Convert.ToBoolean((byte)((recvBuf[WRITE_TAG] & 0x02) >> 1));
							v = !Convert.ToBoolean((byte)((recvBuf[WRITE_TAG] & 0x04) >> 2));
							@as = u & v;
							if (!@as)
							{
								t.tag.status.tamperSwitch = false;
							}
							else
							{
								t.tag.status.tamperSwitch = true;
							}

							@as = (recvBuf[WRITE_TAG] & 0x04) >> 2 != 0;
							if (!@as)
							{
								t.tag.status.continuousField = false;
							}
							else
							{
								t.tag.status.continuousField = true;
							}

							@as = (recvBuf[WRITE_TAG] & 0x08) >> 3 != 0;
							if (!@as)
							{
								t.tag.status.bidirectional = false;
							}
							else
							{
								t.tag.status.bidirectional = true;
							}

							@as = (recvBuf[WRITE_TAG] & 0x10) >> 4 != 0;
							if (!@as)
							{
								t.tag.status.enabled = false;
							}
							else
							{
								t.tag.status.enabled = true;
							}

							t.tag.status.type = Convert.ToByte((recvBuf[WRITE_TAG] & 0xE0) >> 5);
							// When the length equals WRITE_TAG, the field generator is then
							// replaced by the byte at index READ_TAG.
							@as = recvBuf[2] != WRITE_TAG;
							if (!@as)
							{
								t.fGenerator = recvBuf[READ_TAG];
							}
						}
						else
						{
							return;
						}
					}

					// GetpktIndexCallTag matches on reader, tag ID and tag type, and a matching
					// entry is closed. The tag callback fires whether or not an entry matched.
					@as = (f = GetpktIndexCallTag(c, t.tag.id, t.tag.tagType)) < 0;
					if (!@as)
					{
						t.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						rfPendingAckQue[f].responded = true;
					}

					@as = !tagRegistered;
					if (!@as)
					{
						tagCallback(t);
					}
					return;
				}

				case 48:
				{
					// Three frame forms share this case. Layout 16 with length 4 becomes eventType
					// 100 with pktID 0, and the method answers at once with a command 48 packet to
					// that reader and host before calling back.
					@as = (recvBuf[3] & 0x38) != 16 || recvBuf[2] != 4;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						s.pktID = 0;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.eventType = 100;
						s.cmdType = 0;
						s.smartFgen.ID = 0;
						s.fGenerator = 0;
						s.eventStatus = 0;

						// BuildRdrPacket fills the 20-byte buffer x and its length y by reference,
						// with SPECIFIC_READER addressing and a freshly constructed rfSmartFGen_t.
						// SendPacket then transmits y bytes of it.
						w = new rfSmartFGen_t();
						x = new byte[20];
						y = 0;
						BuildRdrPacket(48, b, System.Convert.ToUInt16(c), 0, 0, SPECIFIC_READER, 1, ref x, ref y, w, 0, 0, 0);
						SendPacket(x, y, 0);
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						// Length 6 with byte 3 exactly 1 gives eventType 101. [4] is the field
						// generator ID, [5] the host, and [6] and [7] go to data[0] and data[1].
						// [8] is split into nibbles, so 0x5A puts 5 in data[2] and 10 in data[3].
						// s.reader is not assigned in this form.
						@as = recvBuf[2] != 6 || recvBuf[3] != 1;
						if (!@as)
						{
							b = recvBuf[5];
							d = 0;
							e = recvBuf[4];
							s.host = b;
							s.repeater = 0;
							s.eventType = 101;
							s.cmdType = 0;
							s.smartFgen.ID = e;
							s.fGenerator = e;
							s.data[0] = recvBuf[6];
							s.data[1] = recvBuf[7];
							s.data[2] = (byte) ((recvBuf[8] & 0xF0) >> 4);
							s.data[3] = (byte) (recvBuf[8] & 0x0f);
							s.eventStatus = 0;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}

						}
						else
						{
							// Length 5 with byte 3 exactly 17 gives eventType 102, with reader
							// [4], host [5], generator [6] and packet ID [7]. Frames that match
							// none of the three forms are ignored.
							@as = recvBuf[2] != 5 || recvBuf[3] != 17;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];

								d = 0;
								e = recvBuf[6];
								g = recvBuf[7];
								s.pktID = g;
								s.reader = System.Convert.ToUInt16(c);
								s.host = b;
								s.repeater = 0;
								s.eventType = 102;
								s.cmdType = 0;
								s.smartFgen.ID = e;
								s.fGenerator = e;
								s.eventStatus = 0;
								@as = !readerRegistered;
								if (!@as)
								{
									rdrCallback(s);
								}

							}

						}

					}
					return;
				}

				case 1:
				{
					// Cases 1 to 5 are plain acknowledgements accepted only in layout 16, with the
					// packet ID at [6]. Any other layout returns at once.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
					}
					else
					{
						return;
					}

					// The entry is found by packet ID, this case's command code and reader. An
					// unmatched acknowledgement is dropped. A match echoes the entry's event and
					// command types and closes it: responded set, pending cleared and tCount reset
					// to 0.
					@as = (f = GetpktIndex(g, 1, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 2:
				{
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
					}
					else
					{
						return;
					}

					@as = (f = GetpktIndex(g, 2, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						// Cases 2 and 3 also copy the entry's relay value into the event; cases 1,
						// 4 and 5 leave relay unset.
						s.relay = rfPendingAckQue[f].relay;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 3:
				{
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
					}
					else
					{
						return;
					}

					// Same matching and closing as case 2, under command 3, with relay copied from
					// the entry.
					@as = (f = GetpktIndex(g, 3, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.relay = rfPendingAckQue[f].relay;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 4:
				{
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
					}
					else
					{
						return;
					}

					// Same as case 1 under command 4: the entry's event and command types are
					// echoed and the entry closed.
					@as = (f = GetpktIndex(g, 4, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 5:
				{
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
					}
					else
					{
						return;
					}

					// Same as case 1 under command 5.
					@as = (f = GetpktIndex(g, 5, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 6:
				{
					// Tag acknowledgement readable in four layouts. After the address fields come
					// the tag status byte o, the four-byte tag ID and then the packet ID. The g
					// read from the end of the frame is replaced by that byte.
					tag = true;
					h = recvBuf[2];
					g = recvBuf[h + 2];

					// Layout 16: reader [4], host [5] and no repeater (d = 0). The status byte is
					// at [6], the ID runs from [7] through index CALL_TAG, and the packet ID is at
					// index WRITE_TAG.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						o = recvBuf[6];
						l = (uint)(recvBuf[7] * Math.Pow(2, 24) + recvBuf[8] * Math.Pow(2, 16) + recvBuf[9] * Math.Pow(2, 8) + recvBuf[CALL_TAG]);
						g = recvBuf[WRITE_TAG];
					}
					else
					{
						// POWER_UP: the two-byte reader moves status, ID and packet ID one byte
						// later.
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint) (recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							o = recvBuf[7];
							l = (uint) (recvBuf[8] * Math.Pow(2, 24) + recvBuf[9] * Math.Pow(2, 16) + recvBuf[CALL_TAG] * Math.Pow(2, 8) + recvBuf[WRITE_TAG]);
							g = recvBuf[READ_TAG];
						}
						else
						{
							// Layout 32 keeps a one-byte reader but adds a repeater byte at [6].
							// Layout 56 combines a two-byte reader with a repeater at [7]. Any
							// other layout is dropped.
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								o = recvBuf[7];
								l = (uint)(recvBuf[8] * Math.Pow(2, 24) + recvBuf[9] * Math.Pow(2, 16) + recvBuf[CALL_TAG] * Math.Pow(2, 8) + recvBuf[WRITE_TAG]);
								g = recvBuf[READ_TAG];
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
									b = recvBuf[6];
									d = recvBuf[7];
									o = recvBuf[8];
									l = (uint)(recvBuf[9] * Math.Pow(2, 24) + recvBuf[CALL_TAG] * Math.Pow(2, 16) + recvBuf[WRITE_TAG] * Math.Pow(2, 8) + recvBuf[READ_TAG]);
									g = recvBuf[GET_READER_VERSION];
								}
								else
								{
									return;
								}
							}
						}
					}

					// Matched by packet ID, command 6 and reader. The event is typed 140 rather
					// than copied from the entry, and the tag type is the status byte's top three
					// bits, so 0x65 gives 3.
					@as = (f = GetpktIndex(g, 6, (ushort) c)) < 0;
					if (!@as)
					{
						t.pktID = g;
						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.repeater = System.Convert.ToUInt16(d);
						t.eventType = 140;
						t.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						t.tag.id = l;

						t.tag.tagType = (byte) (o >> 5);
						t.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}
					return;
				}

				case 7:
				case 8:
				{
					// Same four layouts as case 6. The entry is matched on the tag ID as well, and
					// the event type comes from the entry.
					tag = true;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						o = recvBuf[6];
						l = (uint)(recvBuf[7] * Math.Pow(2, 24)) + (uint)(recvBuf[8] * Math.Pow(2, 16)) + (uint)(recvBuf[9] * Math.Pow(2, 8)) + recvBuf[CALL_TAG];
						g = recvBuf[WRITE_TAG];
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							o = recvBuf[7];
							l = (uint)(recvBuf[8] * Math.Pow(2, 24)) + (uint)(recvBuf[9] * Math.Pow(2, 16)) + (uint)(recvBuf[CALL_TAG] * Math.Pow(2, 8)) + recvBuf[WRITE_TAG];
							g = recvBuf[READ_TAG];
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								o = recvBuf[7];
								l = (uint)(recvBuf[8] * Math.Pow(2, 24)) + (uint)(recvBuf[9] * Math.Pow(2, 16)) + (uint)(recvBuf[CALL_TAG] * Math.Pow(2, 8)) + recvBuf[WRITE_TAG];
								g = recvBuf[READ_TAG];
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									c = (uint)(recvBuf[4] * Math.Pow(2, 8)) + (uint)recvBuf[5];
									b = recvBuf[6];
									d = recvBuf[7];
									o = recvBuf[8];
									l = (uint)(recvBuf[9] * Math.Pow(2, 24)) + (uint)(recvBuf[CALL_TAG] * Math.Pow(2, 16)) + (uint)(recvBuf[WRITE_TAG] * Math.Pow(2, 8)) + recvBuf[READ_TAG];
									g = recvBuf[GET_READER_VERSION];
								}
								else
								{
									return;
								}
							}
						}
					}

					@as = (f = GetpktIndexTag(g, (uint)a, System.Convert.ToUInt16(c), l, -1)) < 0;
					if (!@as)
					{
						t.pktID = g;
						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.repeater = System.Convert.ToUInt16(d);
						t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						t.cmdType = rfPendingAckQue[f].cmdType;
						t.tag.id = l;

						t.tag.tagType = (byte) (o >> 5);
						// For a broadcast entry the reply is reported with eventStatus 3, the
						// entry stays pending and tCount is left as it was. Otherwise status 0
						// closes the entry. Either way it is marked responded.
						@as = !rfPendingAckQue[f].broadcast;
						if (!@as)
						{
							t.eventStatus = 3;
							rfPendingAckQue[f].pending = true;
						}
						else
						{
							t.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
						}

						rfPendingAckQue[f].responded = true;
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 9:
				{
					tag = true;

					// Tag status reply. Each layout sets i to the index of the tag status byte and
					// reads the packet ID from a fixed index: 15, 16 or 17, depending on the
					// layout.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						l = (uint)(recvBuf[6] * Math.Pow(2, 24) + recvBuf[7] * Math.Pow(2, 16) + recvBuf[8] * Math.Pow(2, 8) + recvBuf[9]);
						g = recvBuf[15];
						i = CALL_TAG;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							l = (uint)(recvBuf[7] * Math.Pow(2, 24) + recvBuf[8] * Math.Pow(2, 16) + recvBuf[9] * Math.Pow(2, 8) + recvBuf[CALL_TAG]);
							g = recvBuf[16];
							i = WRITE_TAG;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								l = (uint)(recvBuf[7] * Math.Pow(2, 24) + recvBuf[8] * Math.Pow(2, 16) + recvBuf[9] * Math.Pow(2, 8) + recvBuf[CALL_TAG]);
								g = recvBuf[16];
								i = WRITE_TAG;
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
									b = recvBuf[6];
									d = recvBuf[7];
									l = (uint)(recvBuf[8] * Math.Pow(2, 24) + recvBuf[9] * Math.Pow(2, 16) + recvBuf[CALL_TAG] * Math.Pow(2, 8) + recvBuf[WRITE_TAG]);
									g = recvBuf[17];
									i = READ_TAG;
								}
								else
								{
									return;
								}
							}
						}
					}

					@as = (f = GetpktIndexTag(g, (uint)a, System.Convert.ToUInt16(c), l, -1)) < 0;
					if (!@as)
					{
						t.pktID = g;
						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.repeater = System.Convert.ToUInt16(d);
						t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						t.cmdType = rfPendingAckQue[f].cmdType;
						t.tag.id = l;

						// Status byte decoded with the same bit layout as the tag sighting case:
						// type in bits 7–5, tamper when bit 1 is set and bit 2 clear, then the
						// continuous, bidirectional and enabled bits.
						t.tag.tagType = (byte) ((recvBuf[(int) i] & 0xE0) >> 5);
						t.tag.status.batteryLow = false;
						@as = !Convert.ToBoolean((recvBuf[(int) i] & 0x02) >> 1) || Convert.ToBoolean((recvBuf[(int) i] & 0x04) >> 2);
						if (!@as)
						{
							t.tag.status.tamperSwitch = true;
						}
						else
						{
							t.tag.status.tamperSwitch = false;
						}

						@as = (recvBuf[(int) i] & 0x04) >> 2 != 0;
						if (!@as)
						{
							t.tag.status.continuousField = false;
						}
						else
						{
							t.tag.status.continuousField = true;
						}

						@as = (recvBuf[(int) i] & 0x08) >> 3 != 0;
						if (!@as)
						{
							t.tag.status.bidirectional = false;
						}
						else
						{
							t.tag.status.bidirectional = true;
						}

						@as = (recvBuf[(int) i] & 0x10) >> 4 != 0;
						if (!@as)
						{
							t.tag.status.enabled = false;
						}
						else
						{
							t.tag.status.enabled = true;
						}

						t.tag.status.type = (byte) ((recvBuf[(int) i] & 0xE0) >> 5);
						// After the status byte come a version byte, then a byte whose nibbles are
						// doubled into timeInField and groupCount, then a two-byte big-endian
						// resend time. Example: 0x35 gives timeInField 6 and groupCount 10.
						i = (short) (i + 1);
						t.tag.version = recvBuf[(int) i];
						i = (short) (i + 1);
						t.tag.timeInField = (byte) ((recvBuf[(int) i] >> 4) * 2);
						t.tag.groupCount = (byte) ((recvBuf[(int) i] & 0x0f) * 2);
						i = (short) (i + 1);
						t.tag.resendTime = (byte)((recvBuf[(int) i] * Math.Pow(2, 8)) + recvBuf[(int) (i + 1)]);
						i = (short) (i + 2);
						// Broadcast entries report eventStatus 3 and stay pending; others report 0
						// and are closed.
						@as = !rfPendingAckQue[f].broadcast;
						if (!@as)
						{
							t.eventStatus = 3;
							rfPendingAckQue[f].pending = true;
						}
						else
						{
							t.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
						}

						rfPendingAckQue[f].responded = true;
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 10:
				{
					// Command 10 frames are accepted but produce no event.
					return;
				}

				case 11:
				{
					// Sub-forms are chosen by the last byte g. The header parse sets f to the
					// first byte after the address fields and i to one byte later, where a tag ID
					// begins. o gets the tag type only in layouts 16 and POWER_UP and stays 0 in
					// the repeater layouts.
					tag = true;

					h = recvBuf[2];
					g = recvBuf[h + 2];

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						f = 6;
						o = recvBuf[f];
						o >>= 5;
						i = 7;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							f = 7;
							o = recvBuf[f];
							o >>= 5;
							i = 8;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								f = 7;
								i = 8;
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
									b = recvBuf[6];
									d = recvBuf[7];
									f = 8;
									i = 9;
								}
								else
								{
									return;
								}
							}
						}
					}
					// g = 249: the reply is matched as command 6 for that tag, and pktID comes
					// from the entry's extra field. Broadcast entries stay pending with
					// eventStatus 3.
					@as = g != 249;
					if (!@as)
					{
						l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
						@as = (f = GetpktIndexTag(g, 6, System.Convert.ToUInt16(c), l, -1)) < 0;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].extra;
							t.reader = System.Convert.ToUInt16(c);
							t.host = b;
							t.repeater = System.Convert.ToUInt16(d);
							t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							t.cmdType = rfPendingAckQue[f].cmdType;
							t.tag.id = l;

							t.tag.tagType = System.Convert.ToByte(o);
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								t.eventStatus = 3;
								rfPendingAckQue[f].pending = true;
							}
							else
							{
								t.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							rfPendingAckQue[f].responded = true;
							@as = !tagRegistered;
							if (!@as)
							{
								tagCallback(t);
							}

						}
						else
						{
							return;
						}

						return;
					}
					// g = 244 is matched as command 156 and always closes the entry, broadcast or
					// not.
					@as = g != 244;
					if (!@as)
					{
						l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
						@as = (f = GetpktIndexTag(g, 156, System.Convert.ToUInt16(c), l, -1)) < 0;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].extra;
							t.reader = System.Convert.ToUInt16(c);
							t.host = b;
							t.repeater = System.Convert.ToUInt16(d);
							t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							t.cmdType = rfPendingAckQue[f].cmdType;
							t.tag.id = l;

							t.tag.tagType = System.Convert.ToByte(o);
							t.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							rfPendingAckQue[f].responded = true;
							@as = !tagRegistered;
							if (!@as)
							{
								tagCallback(t);
							}

						}
						else
						{
							return;
						}

						return;
					}
					// g = 245 is handled the same way as 244, under command 158.
					@as = g != 245;
					if (!@as)
					{
						l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
						@as = (f = GetpktIndexTag(g, 158, System.Convert.ToUInt16(c), l, -1)) < 0;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].extra;
							t.reader = System.Convert.ToUInt16(c);
							t.host = b;
							t.repeater = System.Convert.ToUInt16(d);
							t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							t.cmdType = rfPendingAckQue[f].cmdType;
							t.tag.id = l;

							t.tag.tagType = System.Convert.ToByte(o);
							t.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							rfPendingAckQue[f].responded = true;
							@as = !tagRegistered;
							if (!@as)
							{
								tagCallback(t);
							}

						}
						else
						{
							return;
						}

						return;
					}
					// g = 237 reports a smart field generator setting as a reader event. The byte
					// at f is the generator ID, and the next byte holds fsValue in bits 0–4 and
					// the long-distance flag in bit 6. Example: 0x4B gives fsValue 11 and
					// longDistance true.
					@as = g != 237;
					if (!@as)
					{
						e = recvBuf[f];
						f = System.Convert.ToByte(f + 1);
						z = recvBuf[f];

						// Matched as command 11 on the reader. From here f holds the queue index
						// instead of a frame offset.
						@as = (f = GetpktIndex(g, 11, System.Convert.ToUInt16(c))) < 0;
						if (!@as)
						{
							s.pktID = System.Convert.ToUInt16(rfPendingAckQue[f].extra);
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = System.Convert.ToUInt16(d);
							s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							s.cmdType = rfPendingAckQue[f].cmdType;

							s.smartFgen.ID = e;

							s.smartFgen.fsValue = (byte)((z & 0x1F));
							@as = (z & 0x40) != 0x40;
							if (!@as)
							{
								s.smartFgen.longDistance = true;
							}
							else
							{
								s.smartFgen.longDistance = false;
							}

							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
						else
						{
							return;
						}
					}
					// g = 239 parses the header again, accepting only layouts 16 and POWER_UP, and
					// takes the generator ID from the byte after the host. It is matched as
					// command 150.
					@as = g != 239;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							e = recvBuf[6];
							d = 0;
							f = 7;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
								b = recvBuf[6];
								e = recvBuf[7];
								d = 0;
								f = 8;
							}
							else
							{
								return;
							}
						}
						@as = (f = GetpktIndex(g, 150, System.Convert.ToUInt16(c))) < 0;
						if (!@as)
						{
							s.pktID = rfPendingAckQue[f].extra;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = System.Convert.ToUInt16(d);
							s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							s.cmdType = rfPendingAckQue[f].cmdType;

							s.smartFgen.ID = e;

							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
						else
						{
							return;
						}
					}

					// For any other g, the tag ID at i is matched under command a and the entry is
					// closed. For g 146 and 147 the reported packet ID is the entry's temp value,
					// and 147 also reports eventStatus 3. Otherwise g itself is reported.
					l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
					@as = (f = GetpktIndexTag(g, (uint)a, System.Convert.ToUInt16(c), l, -1)) < 0;
					if (!@as)
					{
						t.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].responded = true;
						rfPendingAckQue[f].tCount = 0;
						@as = g != 146;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].temp;
						}
						else
						{
							@as = g != 147;
							if (!@as)
							{
								t.pktID = rfPendingAckQue[f].temp;
								t.eventStatus = 3;
							}
							else
							{
								t.pktID = g;
							}
						}

						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.repeater = System.Convert.ToUInt16(d);
						t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						t.cmdType = rfPendingAckQue[f].cmdType;
						t.tag.id = l;

						t.tag.tagType = System.Convert.ToByte(o);
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 12:
				{
					// Tag memory and configuration replies. g, the last byte, selects the
					// sub-form, and h keeps the length byte for the memory-read path at the end.
					tag = true;

					h = recvBuf[2];
					g = recvBuf[h + 2];

					// g = 242 (command 155) carries a type byte, a four-byte tag ID and a single
					// data byte, which is reported as data[0] with dataLen 1. Only layouts 16 and
					// POWER_UP are accepted.
					@as = g != 242;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							d = 0;
							f = 6;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
								b = recvBuf[6];
								d = 0;
								f = 7;
							}
							else
							{
								return;
							}
						}

						// Type code from the top three bits: 0x20 gives 1, 0x40 gives 2, 0x60
						// gives 3, and anything else gives 0. Example: 0x47 gives 2.
						@as = (recvBuf[f] & 0xE0) != 0x20;
						if (!@as)
						{
							o = 1;
						}
						else
						{
							@as = (recvBuf[f] & 0xE0) != 0x40;
							if (!@as)
							{
								o = 2;
							}
							else
							{
								@as = (recvBuf[f] & 0xE0) != 0x60;
								if (!@as)
								{
									o = 3;
								}
								else
								{
									o = 0;
								}
							}
						}

						f = f + 1;
						l = (uint)(recvBuf[f] * Math.Pow(2, 24) + recvBuf[f + 1] * Math.Pow(2, 16) + recvBuf[f + 2] * Math.Pow(2, 8) + recvBuf[f + 3]);
						f = f + 4;
						n = recvBuf[f];
						// Matched under command 155 with the tag ID. When nothing matches, the
						// frame is dropped without a callback.
						@as = (f = GetpktIndexTag(g, 155, System.Convert.ToUInt16(c), l, -1)) < 0;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].extra;
							t.reader = System.Convert.ToUInt16(c);
							t.host = b;
							t.repeater = System.Convert.ToUInt16(d);
							t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							t.cmdType = rfPendingAckQue[f].cmdType;
							t.tag.id = l;
							t.tag.tagType = o;
							t.tag.data[0] = n;
							t.tag.dataLen = 1;
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								t.eventStatus = 3;
								rfPendingAckQue[f].pending = true;
							}
							else
							{
								t.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							rfPendingAckQue[f].responded = true;
							@as = !tagRegistered;
							if (!@as)
							{
								tagCallback(t);
							}
							return;
						}
						return;
					}
					// g = 243 has the same layout as 242 and is matched under command 157.
					@as = g != 243;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							d = 0;
							f = 6;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
								b = recvBuf[6];
								d = 0;
								f = 7;
							}
							else
							{
								return;
							}
						}

						@as = (recvBuf[f] & 0xE0) != 0x20;
						if (!@as)
						{
							o = 1;
						}
						else
						{
							@as = (recvBuf[f] & 0xE0) != 0x40;
							if (!@as)
							{
								o = 2;
							}
							else
							{
								@as = (recvBuf[f] & 0xE0) != 0x60;
								if (!@as)
								{
									o = 3;
								}
								else
								{
									o = 0;
								}
							}
						}

						f = f + 1;
						l = (uint)(recvBuf[f] * Math.Pow(2, 24) + recvBuf[f + 1] * Math.Pow(2, 16) + recvBuf[f + 2] * Math.Pow(2, 8) + recvBuf[f + 3]);
						f = f + 4;
						n = recvBuf[f];
						@as = (f = GetpktIndexTag(g, 157, System.Convert.ToUInt16(c), l, -1)) < 0;
						if (!@as)
						{
							t.pktID = rfPendingAckQue[f].extra;
							t.reader = System.Convert.ToUInt16(c);
							t.host = b;
							t.repeater = System.Convert.ToUInt16(d);
							t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							t.cmdType = rfPendingAckQue[f].cmdType;
							t.tag.id = l;
							t.tag.tagType = o;
							t.tag.data[0] = n;
							t.tag.dataLen = 1;
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								t.eventStatus = 3;
								rfPendingAckQue[f].pending = true;
							}
							else
							{
								t.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							rfPendingAckQue[f].responded = true;
							@as = !tagRegistered;
							if (!@as)
							{
								tagCallback(t);
							}
							return;
						}
						return;
					}
					// g = 236 is a full smart field generator configuration readback. Layout 16
					// puts the generator ID at [6], skips [7] and starts the reader ID at [8].
					// POWER_UP shifts these one byte later.
					@as = g != 236;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							e = recvBuf[6];
							d = 0;
							f = 8;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5]);
								b = recvBuf[6];
								e = recvBuf[7];
								d = 0;
								f = 9;
							}
							else
							{
								return;
							}
						}
						// The reader ID is two bytes big-endian. The next byte holds txTime in
						// bits 0–5 and the motion detect status in bit 6.
						aa = (ushort)((recvBuf[f] * Math.Pow(2, 8)) + recvBuf[f + 1]);
						f = System.Convert.ToByte(f + 2);
						ab = System.Convert.ToByte(recvBuf[f] & 0x3f);
						ac = false;
						@as = (recvBuf[f] & 0x40) != 0x40;
						if (!@as)
						{
							ac = true;
						}
						else
						{
							ac = false;
						}

						f = System.Convert.ToByte(f + 1);
						// Wait-time byte: bits 0–5 are waitTime, and the top two bits pick the
						// type, with 00 giving 'R', 01 'Q' and 10 'P'. The value 11 leaves ae at
						// 0. In this sub-form, motion detect active is bit 7 of this byte.
						// Example: 0x4A gives waitTime 10 and type 'Q'.
						ad = System.Convert.ToByte(recvBuf[f] & 0x3f);
						ae = 0;
						@as = (recvBuf[f] & 0xC0) != 0;
						if (!@as)
						{
							ae = Convert.ToByte('R');
						}
						else
						{
							@as = (recvBuf[f] & 0xC0) != 0x40;
							if (!@as)
							{
								ae = Convert.ToByte('Q');
							}
							else
							{
								@as = (recvBuf[f] & 0xC0) != 0x80;
								if (!@as)
								{
									ae = Convert.ToByte('P');
								}
							}

						}

						af = false;
						@as = (recvBuf[f] & 0x80) != 0;
						if (!@as)
						{
							af = false;
						}
						else
						{
							af = true;
						}

						f = System.Convert.ToByte(f + 1);
						// Tag type byte: the top three bits give the type as in the other
						// sub-forms, bit 0 sets longInterval and bit 1 sets assignRdr.
						@as = (recvBuf[f] & 0xE0) != 0x20;
						if (!@as)
						{
							o = 1;
						}
						else
						{
							@as = (recvBuf[f] & 0xE0) != 0x40;
							if (!@as)
							{
								o = 2;
							}
							else
							{
								@as = (recvBuf[f] & 0xE0) != 0x60;
								if (!@as)
								{
									o = 3;
								}
								else
								{
									o = 0;
								}
							}

						}

						@as = (recvBuf[f] & 0x01) != 0x01;
						if (!@as)
						{
							q = true;
						}

						@as = (recvBuf[f] & 0x02) != 0x02;
						if (!@as)
						{
							r = true;
						}

						f = System.Convert.ToByte(f + 1);
						// Next come a four-byte tag ID and a last byte whose bits 0–5 become
						// fsValue and whose bit 0 also sets longDistance.
						l = (uint)(recvBuf[f] * Math.Pow(2, 24) + recvBuf[(int) (f + 1)] * Math.Pow(2, 16) + recvBuf[(int) (f + 2)] * Math.Pow(2, 8) + recvBuf[(int) (f + 3)]);
						f = System.Convert.ToByte(f + 4);
						z = System.Convert.ToByte(recvBuf[f] & 0x3f);
						ag = Convert.ToBoolean(recvBuf[f] & 0x01);
						// Matched as command 151 on the reader. Broadcast entries report
						// eventStatus 3 and keep their pending and tCount values; others are
						// closed.
						@as = (f = GetpktIndex(g, 151, (ushort) (int) c)) < 0;
						if (!@as)
						{
							s.pktID = rfPendingAckQue[f].extra;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.fGenerator = e;
							s.repeater = System.Convert.ToUInt16(d);
							s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							s.cmdType = rfPendingAckQue[f].cmdType;

							s.smartFgen.ID = e;

							s.smartFgen.readerID = aa;

							s.smartFgen.tagID = l;

							s.smartFgen.tagType = o;

							s.smartFgen.txTime = ab;
							s.smartFgen.waitTime = ad;
							s.smartFgen.wTimeType = ae;

							s.smartFgen.mDetectStatus = ac;
							s.smartFgen.mDetectActive = af;
							s.smartFgen.longInterval = q;
							s.smartFgen.assignRdr = r;
							s.smartFgen.fsValue = z;
							s.smartFgen.longDistance = ag;

							rfPendingAckQue[f].responded = true;
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								s.eventStatus = 3;
							}
							else
							{
								s.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
						else
						{
							return;
						}
					}
					// g = 237: the byte after the generator ID carries fsValue in bits 0–4 and
					// longDistance in bit 6. It is matched as command 152, with the same broadcast
					// handling as 236.
					@as = g != 237;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							e = recvBuf[6];
							d = 0;
							f = 7;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5]);
								b = recvBuf[6];
								e = recvBuf[7];
								d = 0;
								f = 8;
							}
							else
							{
								return;
							}
						}
						z = recvBuf[f];
						@as = (f = GetpktIndex(g, 152, System.Convert.ToUInt16(c))) < 0;
						if (!@as)
						{
							s.pktID = rfPendingAckQue[f].extra;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = System.Convert.ToUInt16(d);
							s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							s.cmdType = rfPendingAckQue[f].cmdType;

							s.smartFgen.ID = e;

							s.smartFgen.fsValue = (byte)((z & 0x1F));
							@as = (z & 0x40) != 0x40;
							if (!@as)
							{
								s.smartFgen.longDistance = true;
							}
							else
							{
								s.smartFgen.longDistance = false;
							}

							rfPendingAckQue[f].responded = true;
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								s.eventStatus = 3;
							}
							else
							{
								s.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
						else
						{
							return;
						}
					}
					// g = 238 is the same configuration readback as 236, matched under command a.
					// Motion detect active is bit 7 of the transmit-time byte, and wTimeType is
					// left unassigned for top bits 11. The cursor i first skips the byte after the
					// generator ID.
					@as = g != 238;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							e = recvBuf[6];
							d = 0;
							i = 7;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
								b = recvBuf[6];
								e = recvBuf[7];
								d = 0;
								i = 8;
							}
							else
							{
								return;
							}
						}

						@as = (f = GetpktIndex(g, (uint)a, System.Convert.ToUInt16(c))) < 0;
						if (!@as)
						{
							s.pktID = rfPendingAckQue[f].extra;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = System.Convert.ToUInt16(d);
							s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
							s.cmdType = rfPendingAckQue[f].cmdType;

							s.smartFgen.ID = e;

							i = System.Convert.ToByte(i + 1);
							s.smartFgen.readerID = (ushort)((recvBuf[(int) i] * Math.Pow(2, 8)) + recvBuf[(int) (i + 1)]);
							i = System.Convert.ToByte(i + 2);
							s.smartFgen.txTime = System.Convert.ToByte(recvBuf[(int) i] & 0x3f);
							@as = (recvBuf[(int) i] & 0x40) != 0x40;
							if (!@as)
							{
								s.smartFgen.mDetectStatus = true;
							}
							else
							{
								s.smartFgen.mDetectStatus = false;
							}

							@as = (recvBuf[(int) i] & 0x80) != 0;
							if (!@as)
							{
								s.smartFgen.mDetectActive = false;
							}
							else
							{
								s.smartFgen.mDetectActive = true;
							}

							i = System.Convert.ToByte(i + 1);
							s.smartFgen.waitTime = System.Convert.ToByte(recvBuf[(int) i] & 0x3f);
							@as = (recvBuf[(int) i] & 0xC0) != 0;
							if (!@as)
							{
								s.smartFgen.wTimeType = Convert.ToByte('R');
							}
							else
							{
								@as = (recvBuf[(int) i] & 0xC0) != 0x40;
								if (!@as)
								{
									s.smartFgen.wTimeType = Convert.ToByte('Q');
								}
								else
								{
									@as = (recvBuf[(int) i] & 0xC0) != 0x80;
									if (!@as)
									{
										s.smartFgen.wTimeType = Convert.ToByte('P');
									}
								}

							}

							i = System.Convert.ToByte(i + 1);
							@as = (recvBuf[(int) i] & 0xE0) != 0x20;
							if (!@as)
							{
								s.smartFgen.tagType = 1;
							}
							else
							{
								@as = (recvBuf[(int) i] & 0xE0) != 0x40;
								if (!@as)
								{
									s.smartFgen.tagType = 2;
								}
								else
								{
									@as = (recvBuf[(int) i] & 0xE0) != 0x60;
									if (!@as)
									{
										s.smartFgen.tagType = 3;
									}
									else
									{
										s.smartFgen.tagType = 0;
									}
								}

							}

							@as = (recvBuf[(int) i] & 0x01) != 0x01;
							if (!@as)
							{
								s.smartFgen.longInterval = true;
							}
							else
							{
								s.smartFgen.longInterval = false;
							}

							@as = (recvBuf[(int) i] & 0x02) != 0x02;
							if (!@as)
							{
								s.smartFgen.assignRdr = true;
							}
							else
							{
								s.smartFgen.assignRdr = false;
							}

							i = System.Convert.ToByte(i + 1);
							l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
							s.smartFgen.tagID = l;
							i = System.Convert.ToByte(i + 4);
							s.smartFgen.fsValue = System.Convert.ToByte(recvBuf[(int) i] & 0x1f);
							@as = (recvBuf[(int) i] & 0x40) != 0x40;
							if (!@as)
							{
								s.smartFgen.longDistance = true;
							}
							else
							{
								s.smartFgen.longDistance = false;
							}

							// Unlike 236 and 237, a broadcast entry is here explicitly set pending
							// again.
							@as = !rfPendingAckQue[f].broadcast;
							if (!@as)
							{
								s.eventStatus = 3;
								rfPendingAckQue[f].pending = true;
							}
							else
							{
								s.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
							}

							rfPendingAckQue[f].responded = true;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
							return;
						}
						else
						{
							return;
						}
					}
					// Any other g is a tag memory or temperature-config reply. h is reduced by
					// each layout's header size so that it counts the bytes between the tag ID and
					// the packet ID. In layout 16 the data runs from [11] to [h + 1], which is h −
					// 9 bytes. Layouts 32 and 56 leave o at 0.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						o = recvBuf[6];
						o >>= 5;
						h = System.Convert.ToInt16(h - 9);
						i = 7;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5]);
							b = recvBuf[6];
							o = recvBuf[7];
							o >>= 5;
							d = 0;
							h = System.Convert.ToInt16(h - CALL_TAG);
							i = 8;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								h = System.Convert.ToInt16(h - CALL_TAG);
								i = 8;
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5]);
									b = recvBuf[6];
									d = recvBuf[7];
									h = System.Convert.ToInt16(h - WRITE_TAG);
									i = 9;
								}
								else
								{
									return;
								}
							}
						}
					}

					// i moves past the ID to the first data byte. The entry is matched under
					// command a with the tag ID, and the reported packet ID is the entry's temp
					// value.
					l = (uint)(recvBuf[(int) i] * Math.Pow(2, 24) + recvBuf[(int) (i + 1)] * Math.Pow(2, 16) + recvBuf[(int) (i + 2)] * Math.Pow(2, 8) + recvBuf[(int) (i + 3)]);
					i = System.Convert.ToByte(i + 4);
					@as = (f = GetpktIndexTag(g, (uint)a, System.Convert.ToUInt16(c), l, -1)) < 0;
					if (!@as)
					{
						t.pktID = rfPendingAckQue[f].temp;
						t.reader = System.Convert.ToUInt16(c);
						t.host = b;
						t.repeater = System.Convert.ToUInt16(d);
						t.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						t.cmdType = rfPendingAckQue[f].cmdType;
						t.tag.id = l;

						t.tag.tagType = System.Convert.ToByte(o);
						// g = 144 decodes temperature settings. A flags byte and a periodic-report
						// byte come first, then upper and lower limits as signed 16-bit values in
						// sixteenths, each minus tagTempCalib. Example: 0x01 0x90 is 400, giving
						// 25.0 before calibration, and 0xFF 0x80 is −128, giving −8.0.
						@as = g != 144;
						if (!@as)
						{
							ah = recvBuf[(int) i];
							ai = recvBuf[(int) (i + 1)];
							j = (short)((recvBuf[(int) i + 2] << 8) + recvBuf[(int) (i + 3)]);
							t.tag.temp.upperLimitTemp = (float)(j / 16d);
							t.tag.temp.upperLimitTemp = t.tag.temp.upperLimitTemp - tagTempCalib;
							j = (short)((recvBuf[(int) i + 4] << 8) + recvBuf[(int) (i + 5)]);
							t.tag.temp.lowerLimitTemp = (float)(j / 16d);
							t.tag.temp.lowerLimitTemp = t.tag.temp.lowerLimitTemp - tagTempCalib;
							// Periodic byte: bit 7 set gives type 'P' and clear gives 'Q'. Bits
							// 0–6 are the report time.
							@as = (ai & 0x80) != 0x80;
							if (!@as)
							{
								t.tag.temp.periodicTimeType = Convert.ToByte('P');
							}
							else
							{
								t.tag.temp.periodicTimeType = Convert.ToByte('Q');
							}

							t.tag.temp.periodicRptTime = System.Convert.ToUInt16(ai & 0x7F);
							// Flags byte: bits 0–1 select averaging over 4, 8 or 16 reads, and the
							// value 3 leaves numReadAve unset. Bit 2 reports under the lower
							// limit, bit 3 over the upper limit, and bit 7 enables periodic reads.
							@as = (ah & 0x03) != 0;
							if (!@as)
							{
								t.tag.temp.numReadAve = 4;
							}
							else
							{
								@as = (ah & 0x03) != 1;
								if (!@as)
								{
									t.tag.temp.numReadAve = 8;
								}
								else
								{
									@as = (ah & 0x03) != 2;
									if (!@as)
									{
										t.tag.temp.numReadAve = 16;
									}
								}

							}

							@as = (ah & 0x04) != 0;
							if (!@as)
							{
								t.tag.temp.rptUnderLowerLimit = false;
							}
							else
							{
								t.tag.temp.rptUnderLowerLimit = true;
							}

							@as = (ah & 0x08) != 0;
							if (!@as)
							{
								t.tag.temp.rptOverUpperLimit = false;
							}
							else
							{
								t.tag.temp.rptOverUpperLimit = true;
							}

							@as = (ah & 0x80) != 0;
							if (!@as)
							{
								t.tag.temp.rptPeriodicRead = false;
							}
							else
							{
								t.tag.temp.rptPeriodicRead = true;
							}

						}
						else
						{
							// For any g other than 146, the data count must equal the length
							// stored in the entry, or the frame is dropped. On a match the data
							// buffer is zeroed, the memory-read state is reset, gotReadTagCmd is
							// set and h bytes are copied starting at i. g = 146 skips both the
							// check and the copy.
							@as = g == 146;
							if (!@as)
							{
								@as = h != rfPendingAckQue[f].length;
								if (!@as)
								{
									t.eventStatus = 0;
									rfPendingAckQue[f].pending = false;
									rfPendingAckQue[f].responded = true;
									rfPendingAckQue[f].tCount = 0;
									lastCmdIsReadMem = false;
									readMemBytes = 0;
									for (aj = 0; aj < 255; aj++)
									{
										t.tag.data[aj] = 0;
									}
									gotReadTagCmd = true;
									t.tag.dataLen = (ushort)rfPendingAckQue[f].length;
									for (aj = 0; aj < h; aj++)
									{
										t.tag.data[aj] = recvBuf[(int) (i++)];
									}
								}
								else
								{
									return;
								}
							}

						}

						// The broadcast check then decides eventStatus and pending, overriding the
						// values set in the copy branch.
						@as = !rfPendingAckQue[f].broadcast;
						if (!@as)
						{
							t.eventStatus = 3;
							rfPendingAckQue[f].pending = true;
						}
						else
						{
							t.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
						}

						rfPendingAckQue[f].responded = true;
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 13:
				{
					// Version reply: data, program and host code versions follow the address
					// fields, then the packet ID. Only layouts 16 and POWER_UP are parsed; for
					// other layouts c and g stay 0 and the lookup runs with those values.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						s.versionInfo.dataCodeVer = recvBuf[6];
						s.versionInfo.progCodeVer = recvBuf[7];
						s.versionInfo.hostCodeVer = recvBuf[8];
						g = recvBuf[9];
						d = 0;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint) ((recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5]);
							b = recvBuf[6];
							s.versionInfo.dataCodeVer = recvBuf[7];
							s.versionInfo.progCodeVer = recvBuf[8];
							s.versionInfo.hostCodeVer = recvBuf[9];
							g = recvBuf[CALL_TAG];
							d = 0;
						}
					}

					@as = (f = GetpktIndex(g, 13, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = System.Convert.ToUInt16(d);
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 14:
				{
					tag = false;

					// Accepted in all four layouts, with the packet ID directly after the address
					// fields.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						g = recvBuf[6];
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							g = recvBuf[7];
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 32;
							if (!@as)
							{
								c = recvBuf[4];
								b = recvBuf[5];
								d = recvBuf[6];
								g = recvBuf[7];
							}
							else
							{
								@as = (recvBuf[3] & 0x38) != 56;
								if (!@as)
								{
									// In layout 56 with a zero reader address, pktID is first set
									// from the end of the frame. A matching entry later sets
									// s.pktID to g.
									@as = recvBuf[4] != 0 || recvBuf[5] != 0;
									if (!@as)
									{
										s.pktID = recvBuf[(int) (recvBuf[2] + 2)];
									}
									c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
									b = recvBuf[6];
									d = recvBuf[7];
									g = recvBuf[8];

								}
								else
								{
									return;
								}
							}
						}
					}

					// After a match, the reader address is replaced by the one recorded in the
					// entry, and the event type comes from GetEventType with the queue index.
					// Positive extra and extra1 values in the entry override the host and reader.
					@as = (f = GetpktIndex(g, 14, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						c = rfPendingAckQue[f].reader;
						s.pktID = g;
						s.reader = (ushort) c;
						s.repeater = (byte) d;
						s.eventType = (byte) GetEventType(System.Convert.ToUInt16(f));
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						@as = rfPendingAckQue[f].extra <= 0;
						if (!@as)
						{
							s.host = rfPendingAckQue[f].extra;
						}
						else
						{
							s.host = b;
						}


						@as = rfPendingAckQue[f].extra1 <= 0;
						if (!@as)
						{
							s.reader = (ushort) rfPendingAckQue[f].extra1;
						}
						else
						{
							s.reader = (ushort) c;
						}

						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 15:
				{
					tag = false;

					// Accepted in layout 16 only, with the packet ID at [7]. A match is reported
					// with the entry's event and command types and repeater 0.
					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						n = System.Convert.ToByte(recvBuf[6] & 0xF);
						@as = (recvBuf[6] & 0x40) != 0x40;
						if (!@as)
						{
							p = true;
						}

						g = recvBuf[7];
					}
					else
					{
						return;
					}

					@as = (f = GetpktIndex(g, 15, System.Convert.ToUInt16(c))) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = System.Convert.ToUInt16(c);
						s.host = b;
						s.repeater = 0;
						s.eventType = System.Convert.ToByte(rfPendingAckQue[f].eventType);
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 16:
				{
					// Tag acknowledgement with no tag data in the frame. Tag ID, tag type, event
					// type and reader all come from the matched entry, and cmdType is reported as
					// 0.
					tag = true;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						g = recvBuf[recvBuf[2] + 2];
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							g = recvBuf[recvBuf[2] + 2];
						}
						else
						{
							return;
						}
					}

					@as = (f = GetpktIndex(g, (uint)a, (ushort) c)) < 0;
					if (!@as)
					{
						c = rfPendingAckQue[f].reader;
						t.pktID = g;
						t.reader = (ushort) c;
						t.host = b;
						t.repeater = (ushort) d;
						t.tag.id = rfPendingAckQue[f].tagID;
						t.tag.tagType = rfPendingAckQue[f].tagType;
						t.eventType = rfPendingAckQue[f].eventType;
						t.cmdType = 0;
						t.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].responded = true;
						rfPendingAckQue[f].tCount = 0;
						@as = !tagRegistered;
						if (!@as)
						{
							tagCallback(t);
						}

					}
					else
					{
						return;
					}

					return;
				}

				case 17:
				case 145:
				{
					// Code 145 shares this handler and is looked up under command 17. The byte
					// after the host is a status byte n, followed by the packet ID.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						n = recvBuf[6];
						g = recvBuf[7];
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							d = 0;
							n = recvBuf[7];
							g = recvBuf[8];
						}
					}

					// A match closes the entry, and the event is typed 151 with pktID 0. Without a
					// match, nothing is reported.
					@as = (f = GetpktIndex(g, 17, (ushort) c)) < 0;
					if (@as)
					{
						return;
					}

					s.pktID = 0;
					s.reader = (ushort) c;
					s.host = b;
					s.repeater = (ushort) d;
					s.eventType = 151;
					rfPendingAckQue[f].responded = true;
					s.eventStatus = 0;
					rfPendingAckQue[f].pending = false;
					rfPendingAckQue[f].tCount = 0;
					// data[0] comes from bits 0–1 of n. Values 0 and 1 pass through, while 2 and 3
					// stay 2 and 3 only when the entry's temp is 1 and otherwise become 0 and 1.
					// Example: n = 0x06 with temp 0 gives data[0] = 0.
					@as = (n & 0x03) != 0;
					if (!@as)
					{
						s.data[0] = 0;
					}
					else
					{
						@as = (n & 0x03) != 1;
						if (!@as)
						{
							s.data[0] = 1;
						}
						else
						{
							@as = (n & 0x03) != 2;
							if (!@as)
							{
								@as = rfPendingAckQue[f].temp != 1;
								if (!@as)
								{
									s.data[0] = 2;
								}
								else
								{
									s.data[0] = 0;
								}
							}
							else
							{
								@as = rfPendingAckQue[f].temp != 1;
								if (!@as)
								{
									s.data[0] = 3;
								}
								else
								{
									s.data[0] = 1;
								}
							}
						}
					}

					// data[1] comes from n masked with READ_TAG: 0 gives 0, 4 gives 1, 8 gives 2,
					// and anything else gives 3.
					@as = (n & READ_TAG) != 0;
					if (!@as)
					{
						s.data[1] = 0;
					}
					else
					{
						@as = (n & READ_TAG) != 4;
						if (!@as)
						{
							s.data[1] = 1;
						}
						else
						{
							@as = (n & READ_TAG) != 8;
							if (!@as)
							{
								s.data[1] = 2;
							}
							else
							{
								s.data[1] = 3;
							}
						}
					}

					s.eventStatus = 0;
					@as = !readerRegistered;
					if (!@as)
					{
						rdrCallback(s);
					}
					return;
				}

				case 32:
				{
					// Layouts 16 and POWER_UP are reader replies (o = 1). Layout 0 is a field
					// generator reply with the generator ID at [4] (o = 2). Other layouts are
					// dropped.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						g = recvBuf[6];
						o = 1;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							g = recvBuf[7];
							d = 0;
							o = 1;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != 0;
							if (!@as)
							{
								e = recvBuf[4];
								b = recvBuf[5];
								g = recvBuf[6];
								o = 2;
							}
							else
							{
								return;
							}
						}
					}

					// Reader replies are matched on the reader and close the entry. rdrCallback is
					// called only in the field generator branch below.
					@as = o != 1;
					if (!@as)
					{
						@as = (f = GetpktIndex(g, 32, System.Convert.ToUInt16(c))) < 0;
						if (!@as)
						{
							s.pktID = g;
							s.reader = System.Convert.ToUInt16(c);
							s.host = b;
							s.repeater = 0;
							s.eventType = rfPendingAckQue[f].eventType;
							s.cmdType = rfPendingAckQue[f].cmdType;
							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
						}
						else
						{
							return;
						}
					}
					else
					{
						// Field generator replies are looked up with reader 0. The reader then
						// comes from the entry, and the event is typed 147.
						@as = (f = GetpktIndex(g, 32, 0)) < 0;
						if (!@as)
						{
							s.pktID = g;
							s.reader = 0;
							s.host = b;
							s.reader = rfPendingAckQue[f].reader;
							c = s.reader;
							s.fGenerator = e;
							s.repeater = 0;
							s.eventType = 147;
							s.cmdType = 0;
							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
						}
						else
						{
							return;
						}

						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}
					}
					return;
				}

				case 33:
				{
					// Smart field generator replies, keyed by the last byte g.
					tag = false;
					g = recvBuf[recvBuf[2] + 2];

					// g = 248: two bytes after the host are skipped, and bits 0–4 of the next byte
					// become fsValue. It is matched as command 33 on the reader, with the event
					// type taken from the entry.
					@as = g != 248;
					if (!@as)
					{
						@as = (recvBuf[3] & 0x38) != 16;
						if (!@as)
						{
							c = recvBuf[4];
							b = recvBuf[5];
							d = 0;
							f = 6;
						}
						else
						{
							@as = (recvBuf[3] & 0x38) != POWER_UP;
							if (!@as)
							{
								c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
								b = recvBuf[6];
								d = 0;
								f = 7;
							}
						}

						f = f + 2;
						ak = (byte)(recvBuf[f] & 0x1F);
						@as = (f = GetpktIndex(g, 33, (ushort) c)) < 0;
						if (!@as)
						{
							s.pktID = rfPendingAckQue[f].extra;
							s.reader = (ushort) c;
							s.host = b;
							c = 0;
							s.fGenerator = 0;
							s.repeater = 0;
							s.eventType = rfPendingAckQue[f].eventType;
							s.cmdType = 0;
							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							s.smartFgen.txTime = 0;
							s.smartFgen.waitTime = 0;
							s.smartFgen.fsValue = ak;
							s.smartFgen.wTimeType = 0;
							s.smartFgen.longDistance = false;
						}
						else
						{
							return;
						}
					}
					else
					{
						// g = 246: [4] is the generator ID and [5] the host. The length byte
						// decides whether the reader ID is one byte at [6] (length READ_TAG) or
						// two bytes at [6]–[7] (length GET_READER_VERSION). Other lengths are
						// dropped.
						@as = g != 246;
						if (!@as)
						{
							e = recvBuf[4];
							b = recvBuf[5];
							@as = recvBuf[2] != READ_TAG;
							if (!@as)
							{
								c = recvBuf[6];
								f = 7;
							}
							else
							{
								@as = recvBuf[2] != GET_READER_VERSION;
								if (!@as)
								{
									c = (ushort)(recvBuf[6] * Math.Pow(2, 8) + recvBuf[7]);
									f = 8;
								}
								else
								{
									return;
								}
							}

							// Transmit-time byte: bits 0–5 are txTime. i keeps its index so that
							// bit 7 (active) and bit 6 (status) of motion detect can be read after
							// the other fields.
							al = (byte)(recvBuf[f] & 0x3F);
							i = (short) f;
							f = f + 1;
							// Wait-time byte with the same type coding as case 12, except that top
							// bits 11 also give 'R'.
							ad = (byte)(recvBuf[f] & 0x3F);
							@as = (recvBuf[f] & 0xC0) != 0;
							if (!@as)
							{
								am = Convert.ToByte('R');
							}
							else
							{
								@as = (recvBuf[f] & 0xC0) != 0x40;
								if (!@as)
								{
									am = Convert.ToByte('Q');
								}
								else
								{
									@as = (recvBuf[f] & 0xC0) != 0x80;
									if (!@as)
									{
										am = Convert.ToByte('P');
									}
									else
									{
										am = Convert.ToByte('R');
									}
								}
							}

							f = f + 1;
							// Tag type byte: the top three bits map to 1, 2, 3 or 0, bit 0 sets
							// longInterval and bit 1 sets assignRdr. The four-byte tag ID follows.
							@as = (recvBuf[f] & 0xE0) != 0x20;
							if (!@as)
							{
								o = 1;
							}
							else
							{
								@as = (recvBuf[f] & 0xE0) != 0x40;
								if (!@as)
								{
									o = 2;
								}
								else
								{
									@as = (recvBuf[f] & 0xE0) != 0x60;
									if (!@as)
									{
										o = 3;
									}
									else
									{
										o = 0;
									}
								}
							}

							an = false;
							ao = false;
							@as = (recvBuf[f] & 0x01) != 0x01;
							if (!@as)
							{
								an = true;
							}

							@as = (recvBuf[f] & 0x02) != 0x02;
							if (!@as)
							{
								ao = true;
							}

							f = f + 1;
							l = (uint)(recvBuf[f] * Math.Pow(2, 24) + recvBuf[f + 1] * Math.Pow(2, 16) + recvBuf[f + 2] * Math.Pow(2, 8) + recvBuf[f + 3]);
							@as = (recvBuf[(int) i] & 0x80) != 0x80;
							if (!@as)
							{
								ap = true;
							}
							else
							{
								ap = false;
							}

							@as = (recvBuf[(int) i] & 0x40) != 0x40;
							if (!@as)
							{
								aq = true;
							}
							else
							{
								aq = false;
							}

							// Looked up under command 33 with reader 0 and reported as eventType
							// 148 with the parsed configuration. fsValue is reported as 0.
							@as = (f = GetpktIndex(g, 33, 0)) < 0;
							if (!@as)
							{
								s.pktID = rfPendingAckQue[f].extra;
								s.reader = (ushort) c;
								s.host = b;
								s.fGenerator = e;
								s.repeater = 0;
								s.eventType = 148;
								s.cmdType = 0;
								rfPendingAckQue[f].responded = true;
								s.eventStatus = 0;
								rfPendingAckQue[f].pending = false;
								rfPendingAckQue[f].tCount = 0;
								s.smartFgen.mDetectStatus = aq;
								s.smartFgen.mDetectActive = ap;
								s.smartFgen.txTime = al;
								s.smartFgen.waitTime = ad;
								s.smartFgen.fsValue = 0;
								s.smartFgen.wTimeType = am;
								s.smartFgen.readerID = (ushort) c;
								s.smartFgen.ID = e;
								s.smartFgen.tagID = l;
								s.smartFgen.tagType = o;
								s.smartFgen.assignRdr = ao;
								s.smartFgen.longInterval = an;
							}
						}
						else
						{
							// g = 241: a txTime byte, a waitTime byte with a two-bit type, and a
							// byte holding fsValue in bits 0–5 and longDistance in bit 0. It is
							// matched as command 154 and typed 216. Other g values are dropped.
							@as = g != 241;
							if (!@as)
							{
								@as = (recvBuf[3] & 0x38) != 16;
								if (!@as)
								{
									c = recvBuf[4];
									b = recvBuf[5];
									d = 0;
									f = 6;
								}
								else
								{
									@as = (recvBuf[3] & 0x38) != POWER_UP;
									if (!@as)
									{
										c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
										b = recvBuf[6];
										d = 0;
										f = 7;
									}
								}

								ar = (byte)(recvBuf[f] & 0x3F);
								f = f + 1;
								ad = (byte)(recvBuf[f] & 0x3F);
								am = (byte)((recvBuf[f] & 0xC0) >> 6);
								f = f + 1;
								ak = (byte)(recvBuf[f] & 0x3F);
								ag = false;
								@as = (recvBuf[f] & 0x01) != 0x01;
								if (!@as)
								{
									ag = true;
								}

								@as = (f = GetpktIndex(g, 154, (ushort) c)) < 0;
								if (!@as)
								{
									s.pktID = rfPendingAckQue[f].extra;
									// The cast through byte keeps only the low byte of a two-byte
									// reader address, so 300 becomes 44.
									s.reader = (byte) c;
									s.host = b;
									c = 0;
									s.fGenerator = 0;
									s.repeater = 0;
									s.eventType = 216;
									s.cmdType = 0;
									rfPendingAckQue[f].responded = true;
									s.eventStatus = 0;
									rfPendingAckQue[f].pending = false;
									rfPendingAckQue[f].tCount = 0;
									s.smartFgen.txTime = ar;
									s.smartFgen.waitTime = ad;
									s.smartFgen.fsValue = ak;
									@as = am != 0;
									if (!@as)
									{
										s.smartFgen.wTimeType = Convert.ToByte('R');
									}
									else
									{
										@as = am != 1;
										if (!@as)
										{
											s.smartFgen.wTimeType = Convert.ToByte('Q');
										}
										else
										{
											@as = am != 2;
											if (!@as)
											{
												s.smartFgen.wTimeType = Convert.ToByte('P');
											}
										}
									}

									s.smartFgen.longDistance = ag;
								}
								else
								{
									return;
								}
							}
							else
							{
								return;
							}
						}
					}

					// Every branch of this case that did not return reaches this single callback.
					@as = !readerRegistered;
					if (!@as)
					{
						rdrCallback(s);
					}
					return;
				}

				case 34:
				{
					// Field strength reply: bits 0–4 of the byte after the host are fsValue and
					// bit 5 goes to p. The packet ID follows.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						n = (byte)(recvBuf[6] & 0x1F);
						p = Convert.ToBoolean(recvBuf[6] & 0x20);
						g = recvBuf[7];
						d = 0;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							n = (byte)(recvBuf[7] & 0x1F);
							p = Convert.ToBoolean(recvBuf[7] & 0x20);
							g = recvBuf[8];
							d = 0;
						}
						else
						{
							return;
						}
					}

					@as = (f = GetpktIndex(g, 34, (ushort) c)) < 0;
					if (!@as)
					{
						// Only entries whose eventType is 195 or 196 are answered. Other matches
						// leave the entry untouched and send no event.
						@as = rfPendingAckQue[f].eventType != 195 && rfPendingAckQue[f].eventType != 196;
						if (!@as)
						{
							s.pktID = g;
							s.reader = (ushort) c;
							s.host = b;
							s.repeater = (ushort) d;
							s.eventType = rfPendingAckQue[f].eventType;
							s.cmdType = rfPendingAckQue[f].cmdType;
							s.smartFgen.fsValue = n;
							rfPendingAckQue[f].responded = true;
							s.eventStatus = 0;
							rfPendingAckQue[f].pending = false;
							rfPendingAckQue[f].tCount = 0;
							@as = !readerRegistered;
							if (!@as)
							{
								rdrCallback(s);
							}
						}
					}
					return;
				}

				case 42:
				{
					// Reply carrying a field generator ID after the host. It is reported in
					// smartFgen.ID with the entry's event and command types.
					tag = false;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						e = recvBuf[6];
						g = recvBuf[7];
						d = 0;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8) + recvBuf[5]);
							b = recvBuf[6];
							e = recvBuf[7];
							g = recvBuf[8];
							d = 0;
						}
						else
						{
							return;
						}
					}

					@as = (f = GetpktIndex(g, 42, (ushort) c)) < 0;
					if (!@as)
					{
						s.pktID = g;
						s.reader = (ushort) c;
						s.host = b;
						s.repeater = (ushort) d;
						s.smartFgen.ID = e;
						s.eventType = rfPendingAckQue[f].eventType;
						s.cmdType = rfPendingAckQue[f].cmdType;
						rfPendingAckQue[f].responded = true;
						s.eventStatus = 0;
						rfPendingAckQue[f].pending = false;
						rfPendingAckQue[f].tCount = 0;
						@as = !readerRegistered;
						if (!@as)
						{
							rdrCallback(s);
						}
					}
					else
					{
						return;
					}

					return;
				}

				case 117:
				{
					// Temperature report from a tag, delivered as eventType 156 without any queue
					// lookup. Layout 16 puts the tag ID at [7] through index CALL_TAG and the
					// status byte at index WRITE_TAG; POWER_UP shifts both by one. f is left at
					// the index of the two temperature bytes.
					tag = true;

					@as = (recvBuf[3] & 0x38) != 16;
					if (!@as)
					{
						c = recvBuf[4];
						b = recvBuf[5];
						d = 0;
						g = recvBuf[recvBuf[2] + 2];
						t.reader = System.Convert.ToUInt16(c);
						t.eventType = 156;
						t.eventStatus = 0;
						t.tag.id = (uint)(recvBuf[7] * Math.Pow(2, 24) + recvBuf[8] * Math.Pow(2, 16) + recvBuf[9] * Math.Pow(2, 8) + recvBuf[CALL_TAG]);
						t.tag.tagType = (byte) ((recvBuf[WRITE_TAG] & 0xE0) >> 5);
						t.tag.status.batteryLow = false;
						// Tamper is bit 1 set with bit 2 clear, written here with a bitwise
						// inverse. The other status bits are decoded as in the tag sighting case.
						@as = ((recvBuf[WRITE_TAG] & 0x02) >> 1 & (~recvBuf[WRITE_TAG] & 0x04) >> 2) != 0;
						if (!@as)
						{
							t.tag.status.tamperSwitch = false;
						}
						else
						{
							t.tag.status.tamperSwitch = true;
						}

						@as = (recvBuf[WRITE_TAG] & 0x04) >> 2 != 0;
						if (!@as)
						{
							t.tag.status.continuousField = false;
						}
						else
						{
							t.tag.status.continuousField = true;
						}

						@as = (recvBuf[WRITE_TAG] & 0x08) >> 3 != 0;
						if (!@as)
						{
							t.tag.status.bidirectional = false;
						}
						else
						{
							t.tag.status.bidirectional = true;
						}

						@as = (recvBuf[WRITE_TAG] & 0x10) >> 4 != 0;
						if (!@as)
						{
							t.tag.status.enabled = false;
						}
						else
						{
							t.tag.status.enabled = true;
						}

						t.tag.status.type = (byte) ((recvBuf[WRITE_TAG] & 0xE0) >> 5);
						f = READ_TAG;
					}
					else
					{
						@as = (recvBuf[3] & 0x38) != POWER_UP;
						if (!@as)
						{
							c = (uint)(recvBuf[4] * Math.Pow(2, 8)) + recvBuf[5];
							b = recvBuf[6];
							d = 0;
							g = recvBuf[recvBuf[2] + 2];
							t.reader = System.Convert.ToUInt16(c);
							t.eventType = 156;
							t.eventStatus = 0;
							t.tag.id = (uint)(recvBuf[8] * Math.Pow(2, 24) + recvBuf[9] * Math.Pow(2, 16) + recvBuf[CALL_TAG] * Math.Pow(2, 8) + recvBuf[WRITE_TAG]);
							t.tag.tagType = (byte) ((recvBuf[READ_TAG] & 0xE0) >> 5);
							t.tag.status.batteryLow = false;
							@as = ((recvBuf[READ_TAG] & 0x02) >> 1 & (~recvBuf[READ_TAG] & 0x04) >> 2) != 0;
							if (!@as)
							{
								t.tag.status.tamperSwitch = false;
							}
							else
							{
								t.tag.status.tamperSwitch = true;
							}

							@as = (recvBuf[READ_TAG] & 0x04) >> 2 != 0;
							if (!@as)
							{
								t.tag.status.continuousField = false;
							}
							else
							{
								t.tag.status.continuousField = true;
							}

							@as = (recvBuf[READ_TAG] & 0x08) >> 3 != 0;
							if (!@as)
							{
								t.tag.status.bidirectional = false;
							}
							else
							{
								t.tag.status.bidirectional = true;
							}

							@as = (recvBuf[READ_TAG] & 0x10) >> 4 != 0;
							if (!@as)
							{
								t.tag.status.enabled = false;
							}
							else
							{
								t.tag.status.enabled = true;
							}

							t.tag.status.type = (byte) ((recvBuf[READ_TAG] & 0xE0) >> 5);
							f = GET_READER_VERSION;
						}
						else
						{
							return;
						}
					}

					// Temperature is a signed 16-bit value in sixteenths, minus tagTempCalib.
					// Example: 0x01 0x68 is 360, giving 22.5 before calibration.
					j = (short)((recvBuf[f] << 8) | recvBuf[f + 1]);
					t.tag.temp.temperature = (float)(j / 16d) - tagTempCalib;
					f = System.Convert.ToByte(f + 2);
					// In the following byte, with bit 7 set, bit 2 gives status 'W', else bit 3
					// gives 'V', else 'U'. With bit 7 clear, the status is 'U'.
					@as = (recvBuf[f] & 0x80) != 0x80;
					if (!@as)
					{
						@as = (recvBuf[f] & 0x04) != 0x04;
						if (!@as)
						{
							t.tag.temp.status = Convert.ToByte('W');
						}
						else
						{
							@as = (recvBuf[f] & 0x08) != 0x08;
							if (!@as)
							{
								t.tag.temp.status = Convert.ToByte('V');
							}
							else
							{
								t.tag.temp.status = Convert.ToByte('U');
							}
						}

					}
					else
					{
						t.tag.temp.status = Convert.ToByte('U');
					}

					@as = !tagRegistered;
					if (!@as)
					{
						tagCallback(t);
					}

					return;
				}

				default:
				{
					// Command codes with no case are dropped without an event.
					return;
				}

			}
		}
	}
}
