// EJ899 HW setting: R_AAAA=VV, R_AAAA[b]=VV or R_AAAA[s:e]=VV under a section; "// @Fun Name | Desc" starts a function
[Section_PreLoad]

[Section_Normal]
// @Fun Project Version | ROM code version, Project (80F4-80F9)
R_80F4=00 // VER_FAE_0
R_80F5=00 // VER_FAE_1
R_80F6=00 // VER_FAE_2
R_80F7=00 // VER_FAE_3
R_80F8=00 // VER_FAE_4
R_80F9=00 // VER_FAE_5
// @Fun Dual Role | TYPEC_CTRL1 (80D0)
R_80D0[2]=01 // TYPC_DUAL_ROLE_CAP
// @Fun VCONN Swap | TYPEC_CTRL1 (80D0)
R_80D0[6]=01 // VCONN_SWAP_CAP
R_80D0[7]=01 // VCONN_SRC_CAP
// @Fun PD Revision | HWDPM_CCC_Config_5 (8354): P2P_REV 1 = PD2.0, 2 = PD3.0
R_8354[5:4]=02 // P2P_REV
// @Fun Watchdog | WDG_RST_COUNT_VALUE (F00F): C8 as the full image's watchdog option writes
R_F00F=C8 // WDG_RST_COUNT_VALUE

[Section_PostLoad]

