// EasyMenu client script: pops up the menus that the EasyMenu control renders.
var easyMenu_menus = {};

// The class names of a component type: its entry in the classes object, or the default names for 'default'.
function easyMenu_names(type, classes) {
	var n = classes[type];
	if (n && n != 'default') return n;
	var p = (type == 'MenuSeparator') ? 'easyMenuSeparator' : 'easyMenuItem', r = {};
	var cells = { c: '', c_c: 'ContentCell', c_lrc: 'LeftRoundCornerCell', c_rrc: 'RightRoundCornerCell', c_i: 'IconCell', c_m: 'SubMenuCell' };
	for (var k in cells) { r[k] = p + cells[k]; r[k + '_o'] = p + cells[k] + 'Over'; }
	return r;
}

// Swaps the class names of an item and its cells to their ...Over names and back.
function easyMenu_swap(item, names, over) {
	var parts = [item].concat(Array.prototype.slice.call(item.querySelectorAll('[data-em]')));
	for (var i = 0; i < parts.length; i++) {
		var role = parts[i].getAttribute('data-em');
		parts[i].className = names[over ? role + '_o' : role];
	}
}

function easyMenu_children(m) {
	var list = [];
	for (var id in easyMenu_menus) if (easyMenu_menus[id].parentId == m.id) list.push(easyMenu_menus[id]);
	return list;
}

// True while the pointer is on the menu, its element or one of its open sub menus.
function easyMenu_active(m) {
	if (m.over || m.overEl) return true;
	var c = easyMenu_children(m);
	for (var i = 0; i < c.length; i++) if (c[i].visible && easyMenu_active(c[i])) return true;
	return false;
}

function easyMenu_contains(m, target) {
	if (m.div.contains(target) || (m.el && m.el.contains(target))) return true;
	var c = easyMenu_children(m);
	for (var i = 0; i < c.length; i++) if (c[i].visible && easyMenu_contains(c[i], target)) return true;
	return false;
}

function easyMenu_show(m, ev) {
	var d = m.div, s = m.s, x = 0, y = 0;
	d.style.display = 'block';
	d.style.height = '';
	var w = d.offsetWidth, h = d.offsetHeight;
	if (s.align == 'Cursor' && ev) {
		x = ev.pageX; y = ev.pageY;
	} else if (m.el) {
		var r = m.el.getBoundingClientRect(), ec = s.elementCorner, mc = s.menuCorner;
		x = ((ec == 'TopRight' || ec == 'BottomRight') ? r.right : r.left) + window.pageXOffset;
		y = ((ec == 'BottomLeft' || ec == 'BottomRight') ? r.bottom : r.top) + window.pageYOffset;
		if (mc == 'TopRight' || mc == 'BottomRight') x -= w;
		if (mc == 'BottomLeft' || mc == 'BottomRight') y -= h;
	}
	d.style.left = (x + s.offsetHorizontal) + 'px';
	d.style.top = (y + s.offsetVertical) + 'px';
	if (m.visible) return;
	m.visible = true;
	clearInterval(m.timer);
	if (s.dropdownIncrement > 0) {
		var open = 0;
		d.style.height = '0px';
		m.timer = setInterval(function () {
			open += s.dropdownIncrement;
			if (open >= h) { clearInterval(m.timer); d.style.height = ''; }
			else d.style.height = open + 'px';
		}, s.dropInterval);
	}
}

// Hides a menu and its sub menus; a menu shown Always stays.
function easyMenu_hide(m) {
	if (!m.visible || m.s.showEvent == 'Always') return;
	m.visible = false;
	clearInterval(m.timer);
	m.div.style.display = 'none';
	var c = easyMenu_children(m);
	for (var i = 0; i < c.length; i++) easyMenu_hide(c[i]);
}

// Closes, shortly after the pointer has left, every menu that the pointer is no longer on.
function easyMenu_later() {
	setTimeout(function () {
		for (var id in easyMenu_menus) {
			var m = easyMenu_menus[id];
			if (m.visible && !m.s.keepOpen && !easyMenu_active(m)) easyMenu_hide(m);
		}
	}, 400);
}

function easyMenu_init(id, attachTo, settings, classes) {
	var div = document.getElementById(id), el = document.getElementById(attachTo);
	if (!div) return;
	var m = { id: id, div: div, el: el, s: settings, visible: false, over: false, overEl: false, parentId: null };
	for (var p = el; p; p = p.parentNode)
		if (p.getAttribute && p.getAttribute('data-easymenu')) { m.parentId = p.id; break; }
	document.body.appendChild(div);
	easyMenu_menus[id] = m;

	var items = div.querySelectorAll('[data-emtype]');
	for (var i = 0; i < items.length; i++) (function (item) {
		var names = easyMenu_names(item.getAttribute('data-emtype'), classes);
		item.addEventListener('mouseenter', function () { easyMenu_swap(item, names, true); });
		item.addEventListener('mouseleave', function () { easyMenu_swap(item, names, false); });
		item.addEventListener('click', function () {
			if (item.getAttribute('data-autohide') != 'true') return;
			for (var p = m; p; p = easyMenu_menus[p.parentId]) easyMenu_hide(p);
		});
	})(items[i]);
	div.addEventListener('mouseenter', function () { m.over = true; });
	div.addEventListener('mouseleave', function () { m.over = false; easyMenu_later(); });

	if (el) {
		if (m.parentId) {
			var cell = el.querySelector('[data-em="c_m"]');
			if (cell) cell.innerHTML = '&#9656;';
		}
		el.addEventListener('mouseenter', function (e) { m.overEl = true; if (settings.showEvent == 'MouseOver') easyMenu_show(m, e); });
		el.addEventListener('mouseleave', function () { m.overEl = false; easyMenu_later(); });
		var events = { MouseClick: 'click', DoubleClick: 'dblclick', ContextMenu: 'contextmenu' };
		if (events[settings.showEvent])
			el.addEventListener(events[settings.showEvent], function (e) {
				if (settings.showEvent == 'ContextMenu') e.preventDefault();
				easyMenu_show(m, e);
			});
	}
	if (settings.showEvent == 'Always') easyMenu_show(m, null);

	if (!window.easyMenu_clickAdded) {
		window.easyMenu_clickAdded = true;
		document.addEventListener('click', function (e) {
			for (var id in easyMenu_menus)
				if (!easyMenu_contains(easyMenu_menus[id], e.target)) easyMenu_hide(easyMenu_menus[id]);
		});
	}
}
