/*
 * Builds setting-file sections, each a section name paired with a dictionary of string keys and
 * string values. The static factory methods each return one kind of section with every key present
 * and every value set to string.Empty. Section and key names come from constants on
 * SettingFileLibrary. The numbered factories pass their int through string.Format, into the
 * section name for send and receive events and into each key for receive IDs. Copying this struct
 * copies the name but shares one dictionary, so writes through Dictionary on any copy show in all
 * of them.
 */
using System.Collections.Generic;

namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>
    /// 設定情報ファイルのセクション情報構造体定義
    /// </summary>
    struct SettingFileSection
    {
        //セクション名
        private string section;
        //セクション内のキーと値を持つディクショナリ
        private Dictionary<string, string> sectionDictionary;

        /// <summary>
        /// セクション情報のコンストラクタ
        /// </summary>
        /// <param name="section">
        /// セクション名
        /// </param>
        public SettingFileSection(string section)
        {
            // Stores the name as given, null or empty included, since nothing here checks it.
            this.section = section;
            // The factory methods rely on this dictionary existing. Their collection initializers
            // call Add on whatever the Dictionary getter returns, so without this line they would
            // throw a NullReferenceException.
            this.sectionDictionary = new Dictionary<string, string>();
        }

        /// <summary>
        /// セクション情報のコンストラクタ
        /// </summary>
        /// <param name="section">
        /// セクション名
        /// </param>
        /// <param name="sectionDictionary">
        /// セクション情報を持つディクショナリ
        /// </param>
        public SettingFileSection(string section, Dictionary<string, string> sectionDictionary)
        {
            // Sets the name exactly as the one-argument constructor does.
            this.section = section;
            // Keeps the caller's reference rather than a copy, so later changes made by the caller
            // or through Dictionary affect both sides. A null argument is stored as is and leaves
            // Dictionary null.
            this.sectionDictionary = sectionDictionary;
        }

        /// <summary>
        /// CAN設定セクションを生成する
        /// </summary>
        /// <returns>
        /// CAN設定セクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateCanSettingSection()
        {
            // The initializer runs after the one-argument constructor, so the ten entries go
            // through Dictionary.Add into the dictionary that constructor created. Add throws
            // ArgumentException on a repeated key, so the ten key constants used here must all
            // have different values or the section is never returned.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_CAN_SETTING) 
                {
                    Dictionary = 
                    {
                        {SettingFileLibrary.KEY_CAN_SETTING_SPEED, string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_MODE, string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_DEALIS_CHECK,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_PRISCRA,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_PROP_SEGMENT,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT1,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT2,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_SYNCHRONIZED_JAMP_WIDTH,string.Empty},
                        {SettingFileLibrary.KEY_CAN_SETTING_SAMPLING,string.Empty}
                    }
            };

            // The caller gets a copy of the struct whose reference points at the same dictionary
            // filled above, so nothing is lost by returning it by value.
            return newCreateFileSection;
        }

        /// <summary>
        /// 受信ID設定セクションを生成する
        /// </summary>
        /// <param name="number">
        /// 受信ID設定No
        /// </param>
        /// <returns>
        /// 受信ID設定セクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateReceiveIdSection(int number)
        {
            // Unlike the event factories, the section name stays fixed and the number goes into
            // each of the eight keys. Sections for different numbers therefore share one section
            // name and differ only in their key names. string.Format replaces each {0} in a key
            // constant with the number, so number 3 writes "3" there. If two of these constants
            // format to the same string, Add throws.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_RECEPTION)
                {
                    Dictionary =
                    {
                        {
                            string.Format(SettingFileLibrary.KEY_RECEPTION_ID, number),
                            string.Empty
                        },
                        {
                            string.Format(SettingFileLibrary.KEY_RECEPTION_IDE, number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_MASK,
                                number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_INVALIDTITY,
                                number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_REMOTE_ID,
                                number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_REMOTE_IDE,
                                number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_REMOTE_DLC,
                                number),
                            string.Empty
                        },
                        {
                            string.Format(
                                SettingFileLibrary.KEY_RECEPTION_REMOTE_INVALIDTITY,
                                number),
                            string.Empty
                        }
                    }
                };
            // Each call builds its dictionary through the one-argument constructor, so results for
            // different numbers never share a dictionary even when their section names are equal.
            return newCreateFileSection;
        }

        /// <summary>
        /// 送信イベント設定トータルセクションを生成する
        /// </summary>
        /// <returns>
        /// 送信イベント設定トータルセクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateSendTotalSection()
        {
            // Holds a single key whose value starts as string.Empty. Every value in this type is a
            // string, so numeric content has to be written and parsed as text by callers.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_SEND_EVENT_TOTAL)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_SEND_EVENT_NUMBER, string.Empty}
                    }
                };
            // The value stored under this key is not tied by any code here to how many send event
            // sections are created. Callers must keep the two consistent themselves.
            return newCreateFileSection;
        }

        /// <summary>
        /// 送信イベント設定セクションを生成する
        /// </summary>
        /// <param name="number">
        /// 送信イベント設定No
        /// </param>
        /// <returns>
        /// 送信イベント設定セクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateSendEventSection(int number)
        {
            // Here the number goes into the section name and the eighteen keys stay fixed. Every
            // send event section carries the same key set, and the number only tells sections
            // apart by name: number 2 fills the {0} of SECTION_SEND_EVENT with "2". Calling it
            // twice with the same number gives two sections with equal names but separate
            // dictionaries.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(
                    string.Format(SettingFileLibrary.SECTION_SEND_EVENT, number))
                  {
                      Dictionary = {
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_START_TRIGGER,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_INTERVAL,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_INTERVAL_UNIT,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_FREQUENCY,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_TRIGGER_BUTTON,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_START_TIME,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_START_TIME_UNIT,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_FRAME,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_IDE,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_ID,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_DLC,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_DATA,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_MESSAGE,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_FRAME,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_IDE,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_ID,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DLC,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DATA,
                              string.Empty
                          }
                      }
                  };
            // Key names repeat across every send event section, so code reading several of them
            // must choose the section first and then the key.
            return newCreateFileSection;
        }

        /// <summary>
        /// 受信イベント設定トータルセクションを生成する
        /// </summary>
        /// <returns>
        /// 受信イベント設定トータルセクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateReceiveTotalSection()
        {
            // Built the same way as the send total section, with one receive event key and an
            // empty value.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_RECEIVE_EVENT_TOTAL)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_RECEIVE_EVENT_NUMBER, string.Empty}
                    }
                };
            return newCreateFileSection;
        }

        /// <summary>
        /// 受信イベント設定セクションを生成する
        /// </summary>
        /// <param name="number">
        /// 受信イベント設定No
        /// </param>
        /// <returns>
        /// 受信イベント設定セクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateReceiveEventSection(int number)
        {
            // Mirrors CreateSendEventSection: the number goes into the section name through
            // string.Format, and nine fixed keys are added with empty values. The number is not
            // checked, so a negative value formats with its minus sign, e.g. -1 gives "-1" in
            // place of {0}.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(
                string.Format(SettingFileLibrary.SECTION_RECEIVE_EVENT, number))
                  {
                      Dictionary =
                      {
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_CONTENT,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_FRAME,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_IDE,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_ID,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_DLC,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_DATA,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_BACK_COLOR,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_FONT_COLOR,
                              string.Empty
                          },
                          {
                              SettingFileLibrary.KEY_RECEIVE_EVENT_EXTRA,
                              string.Empty
                          }
                      }
                  };
            // Every entry starts as string.Empty, so a caller cannot tell a value never written
            // from one deliberately left empty.
            return newCreateFileSection;
        }

        /// <summary>
        /// オプションセクションを生成する
        /// </summary>
        /// <returns>
        /// オプションセクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateOptionSection()
        {
            // Adds fourteen option keys, all empty. As with the other factories, two constants
            // with equal values would make Add throw before the section is returned.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_OPTION)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_OPTION_MONITOR_TIME_TYPE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_MONITOR_COLOR, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_CAN_SETTING_AUTO_SAVE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_EVENT_SETTING_AUTO_SAVE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_START_SAVE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_EXIT_AUTO_SAVE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_LOG_BAKUP, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_SETTING_AND_RECEPTION_BACKUP, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_EVENT_SETTING_BACKUP, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER_NUMBER, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_AUTO_STOP_TYPE, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY_SIZE, string.Empty}
                    }
                };
            // A new dictionary is built on each call, so changes made to one returned option
            // section do not reach sections created later.
            return newCreateFileSection;
        }

        /// <summary>
        /// 最新CANファイルパスセクションを生成する
        /// </summary>
        /// <returns>
        /// 最新CANファイルパスセクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateLatestCanPathSection()
        {
            // Adds KEY_LATEST as the only key. CreateLatestEventPathSection uses the same key
            // constant, which works because each section has its own dictionary.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_LATEST_CAN_FILE)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_LATEST, string.Empty}
                    }
                };
            return newCreateFileSection;
        }

        /// <summary>
        /// 最新イベントファイルパスセクションを生成する
        /// </summary>
        /// <returns>
        /// 最新イベントファイルパスセクションのセクション情報
        /// </returns>
        public static SettingFileSection CreateLatestEventPathSection()
        {
            // Holds two keys, the KEY_LATEST shared with the CAN path section and
            // KEY_OPTION_ID_SELECTION, both empty.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_LATEST_EVENT_FILE)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_LATEST, string.Empty},
                        {SettingFileLibrary.KEY_OPTION_ID_SELECTION, string.Empty}
                    }
                };
            return newCreateFileSection;
        }

        /// <summary>
        /// ウィンドウ状態を生成する
        /// </summary>
        /// <returns>
        /// ウィンドウ状態
        /// </returns>
        public static SettingFileSection CreateWindowStateSection()
        {
            // Adds sixteen keys in four groups of four, one for each of TRACE, GRAPH,
            // SEND_EVENT_LIST and STATISTICS. Each group lists the state key, then height, width
            // and location. The comma after the last entry is legal in a collection initializer.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_WINDOW_STATE)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_WINDOW_STATE_TRACE, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_TRACE_HEIGHT, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_TRACE_WIDTH, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_TRACE_LOCATION, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_GRAPH, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_HEIGHT, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_WIDTH, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_LOCATION, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_HEIGHT, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_WIDTH, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_LOCATION, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_HEIGHT, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_WIDTH, string.Empty},
                        {SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_LOCATION, string.Empty},
                    }
                };
            return newCreateFileSection;
        }
        /// <summary>
        /// 一時情報セクションを生成する
        /// </summary>
        /// <returns>
        /// 一時情報セクション
        /// </returns>
        public static SettingFileSection CreateTemporarySection()
        {
            // Adds one path key, empty until a caller writes a value.
            SettingFileSection newCreateFileSection
                = new SettingFileSection(SettingFileLibrary.SECTION_TEMPORARY)
                {
                    Dictionary =
                    {
                        {SettingFileLibrary.KEY_TEMPORARY_FILE_PATH, string.Empty}
                    }
                };
            return newCreateFileSection;
        }

        ///<summary>
        ///セクション名
        ///</summary>
        public string Section
        {
            // Returns the stored name, which is null on a default-constructed value.
            get
            {
                return this.section;
            }
            // Because the type is a struct, setting the name changes only the copy it is called
            // on. A value kept in a List must be read out, changed and stored back. Assigning
            // directly through an indexer or property that returns the struct does not compile.
            set
            {
                this.section = value;
            }
        }

        ///<summary>
        /// セクション内のキーと値を持つディクショナリ
        ///</summary>
        public Dictionary<string, string> Dictionary
        {
            // Returns the shared reference. Adding or changing entries through it therefore needs
            // no write-back, unlike Section. On a default-constructed value it returns null.
            get
            {
                return this.sectionDictionary;
            }
            // Replacing the dictionary affects only this copy of the struct, while other copies
            // keep the old dictionary. A null value is accepted, and later reads through the
            // getter then return null.
            set
            {
                this.sectionDictionary = value;
            }
        }
    }
}
