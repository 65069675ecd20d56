/*
 * Reads a tag's TID memory through the reader API, addressing the tag by its EPC bytes, and wraps
 * the result in a TIDTag. A first read fetches the head of the TID, and flag bits in those bytes
 * decide whether a second read is appended to it.
 */
using System;
using NurApiDotNet;

namespace DortaLix
{
    public class NUR_TIDReader
    {
                                        /// <summary>
                                        /// Uses the packed bytes from BuildData, after its per-byte
                                        /// swap, as the EPC that addresses the tag.
                                        /// </summary>
                                        private TIDTag ReadTid(NurApi api, EPCTagEngine epcSourceTag)
                                        {
                                            return ReadTid(api, epcSourceTag.BuildData().BitData);
                                        }

                                        /// <summary>
                                        /// tidHead stays null until the first read returns, which
                                        /// matters to the error path below.
                                        /// </summary>
                                        private TIDTag ReadTid(NurApi api, byte[] epcSourceTag)
                                        {
                                            byte[] tidHead = null;
                                            byte[] tidMore;
                                            byte[] tid    = null;

                                            try
                                            {
                                                api.TxLevel = 0;
                                                
                                                // Read The first 32 bits of tid memory, out of that we determine chip type.
                                                tidHead = api.ReadTagByEPC(0, false, epcSourceTag, 2, 0, 4);

                                                // Is Extended TID.
                                                if (((tidHead[1] & 0x01) != 0))
                                                {
                                                    // The flag bit in the second head byte selects the
                                                    // longer read; the extra bytes are appended after
                                                    // the head so TIDTag receives one continuous array.
                                                    tidMore = api.ReadTagByEPC(0, false, epcSourceTag, 2, 2, 2);
                                                    tid = new byte[tidHead.Length + tidMore.Length];
                                                    tidHead.CopyTo(tid, 0);
                                                    tidMore.CopyTo(tid, tidHead.Length);
                                                }
                                                else // Not Extended TID
                                                {
                                                    // Without that flag, more data is read only when
                                                    // both bits of 0x60 in the third head byte are set;
                                                    // otherwise the head alone is used.
                                                    if ((tidHead[2] & 0x60) == 0x60)
                                                    {
                                                        tidMore = api.ReadTagByEPC(0, false, epcSourceTag, 2, 2, 4);
                                                        tid = new byte[tidHead.Length + tidMore.Length];
                                                        tidHead.CopyTo(tid, 0);
                                                        tidMore.CopyTo(tid, tidHead.Length);
                                                    }
                                                    else
                                                    {
                                                        tid = tidHead;
                                                    }
                                                }
                                            }
                                            catch (NurApiException ex)
                                            {
                                                // Reader error 4110 returns a TIDTag built from the
                                                // head bytes already read instead of failing; every
                                                // other reader error is rethrown.
                                                if (ex.error == 4110)
                                                    return new TIDTag(tidHead);

                                                throw ex;
                                            }
                                         
                                            return new TIDTag(tid);
                             
                                        }
    }
}
