namespace DrameTec.EasyMenu_Pro {
}
