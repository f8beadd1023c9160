-- The local menu file file/menu.db3 of SytaTor (namespaces SytaTor and PadManager): every table and column their SQL
-- uses. Ids are integers (the code inserts them quoted and compares them as numbers); where the code reads column 0
-- of "select *" the id comes first. The build creates the file from this script when it is missing.

-- Dishes. slu_id = page (menu_pages.page_id, 0 = not configured), slu = category (menu_item_slu.slu_id),
-- condiment = required condiment group, item_type 0 dish/1 condiment/2 market price/3 set/4 custom,
-- disable 1 = sold out, picture = file name under file/image, show_type 0 none/1-3 featured.
CREATE TABLE menu_item (menu_item_id INTEGER, menu_item_name TEXT, slu_id INTEGER DEFAULT 0, slu_priority INTEGER,
  slu INTEGER, nlu TEXT, condiment INTEGER DEFAULT 0, item_type INTEGER DEFAULT 0, course_item_type INTEGER,
  price_1 REAL, unit_1 TEXT, price_2 REAL, unit_2 TEXT, price_3 REAL, unit_3 TEXT, price_4 REAL, unit_4 TEXT,
  disable INTEGER DEFAULT 0, is_weight INTEGER DEFAULT 0, hot INTEGER, recommend INTEGER, picture TEXT,
  description TEXT, show_type INTEGER DEFAULT 0);

-- Menu groups and their pages (page_style 0 = 1 a page, 1 = 2, 4 = 4, 3 = 9, 7 = 16, 5 web, 6 board, 8 picture).
CREATE TABLE item_main_group (main_group_id INTEGER, main_group_name TEXT);
CREATE TABLE menu_pages (page_id INTEGER, page_style INTEGER DEFAULT 0, group_id INTEGER, remarks TEXT);
-- The page 0 holds the dishes not yet placed (the sync puts new dishes there).
INSERT INTO item_main_group (main_group_id, main_group_name) VALUES (1, '菜单');
INSERT INTO menu_pages (page_id, page_style, group_id) VALUES (0, 0, 1);

-- Ingredients.
CREATE TABLE ingredients (id INTEGER, name TEXT, picture TEXT, "desc" TEXT);
CREATE TABLE ingredients_membership (ingredient_id INTEGER, menu_item_id INTEGER);

-- Key-value settings (the sync writes RESTAURANT_NAME, CURRENCY, NO_AUTO_COMBINE with REPLACE).
CREATE TABLE macros (macros_name TEXT PRIMARY KEY, macros_value TEXT);

-- Tables the sync drops and creates again, in its own column order and types.
CREATE TABLE [condiment_groups] ([groups_id] INT,[groups_name] TEXT);
CREATE TABLE [condiment_membership] ([condiment_groups_id] INT,[menu_item_id] INT);
CREATE TABLE [reasons] ([reason_id] INT,[reason_name] TEXT);
CREATE TABLE [menu_item_slu] ([slu_id] INT,[major_group] INT,[slu_name] TEXT);
CREATE TABLE [tables] ([table_id]  INTEGER NOT NULL,[table_name]  TEXT,[seat_num]  INTEGER,[table_status]  INTEGER,[description]  TEXT,[rvc_center_id]  INTEGER,[floor]  INTEGER);
CREATE TABLE [rvc_center] ([rvc_center_id]  INTEGER,[rvc_center_name]  TEXT(30));
CREATE TABLE [course_group] ([course_group_id] INT,[course_group_name] TEXT,[menu_item_id] INT,[is_must] INT,[choose_num] INT,[slu_id] INT);
CREATE TABLE [course_detail] ([detail_id] INT,[course_group_id] INT,[menu_item_id] INT,[item_course_name] TEXT,[unit] TEXT,[num] REAL,[price] REAL);
CREATE TABLE [print_class] ([class_id] INT,[class_name] TEXT);

-- Pad app (PadManager): display time windows (level 0 group / 1 category, "HH:mm:ss") and custom-menu flags.
CREATE TABLE menu_hide (level INTEGER, key_id INTEGER, time_start TEXT, time_end TEXT);
CREATE TABLE extra_menu_type (menu_id INTEGER, menu_1 INTEGER, menu_2 INTEGER, menu_3 INTEGER);

-- Pad settings: rowid 1 = pad, rowid 2 = phone; the code only reads and updates these two rows.
-- Colours are "R,G,B"; orientation 0 landscape; ratio 0 custom, 11-14 landscape, 21-24 portrait; img_overflow 1 zoom, 2 crop.
CREATE TABLE pad_setting (res_name TEXT, name_font_size INTEGER, name_font_color TEXT, price_font_size INTEGER,
  price_font_color TEXT, ex_int_1 INTEGER, ex_int_2 INTEGER, ex_int_3 INTEGER, show_name_type INTEGER NOT NULL DEFAULT 1,
  show_price INTEGER, show_remark INTEGER, show_big_info INTEGER, show_sendorder INTEGER, show_total INTEGER,
  show_tax INTEGER, show_search INTEGER, show_cover INTEGER, show_class_level INTEGER, show_restname INTEGER,
  show_advance_item INTEGER, show_servcie INTEGER, show_takeaway INTEGER, table_select INTEGER, noneed_num INTEGER,
  quick_order INTEGER, display_count INTEGER, orientation INTEGER, ratio INTEGER, width_relative INTEGER,
  height_relative INTEGER, row_items INTEGER, img_overflow INTEGER, ex_str_3 TEXT, ex_str_4 TEXT);
INSERT INTO pad_setting (rowid, res_name, name_font_size, name_font_color, price_font_size, price_font_color, ex_int_1,
  ex_int_2, ex_int_3, show_name_type, show_price, show_remark, show_big_info, show_sendorder, show_total, show_tax,
  show_search, show_cover, show_class_level, show_restname, show_advance_item, show_servcie, show_takeaway,
  table_select, noneed_num, quick_order, display_count, orientation, ratio, row_items, img_overflow, ex_str_3, ex_str_4)
  VALUES (1, '', 16, '0,0,0', 16, '190,48,48', 0, 18, 16, 1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 12, 3, 1,
  '255,255,255', '190,48,48');
INSERT INTO pad_setting (rowid, res_name, name_font_size, name_font_color, price_font_size, price_font_color, ex_int_1,
  ex_int_2, ex_int_3, show_name_type, show_price, show_remark, show_big_info, show_sendorder, show_total, show_tax,
  show_search, show_cover, show_class_level, show_restname, show_advance_item, show_servcie, show_takeaway,
  table_select, noneed_num, quick_order, display_count, orientation, ratio, row_items, img_overflow, ex_str_3, ex_str_4)
  VALUES (2, '', 16, '0,0,0', 16, '190,48,48', 0, 18, 16, 1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 12, 3, 1,
  '255,255,255', '190,48,48');

-- Payment ways (PayType): 1 offline, 2 QF WeChat merchant scan (arg1 = merchant number); the code only updates them.
CREATE TABLE pay_type (id INTEGER, status INTEGER, arg1 TEXT);
INSERT INTO pay_type (id, status, arg1) VALUES (1, 0, '');
INSERT INTO pay_type (id, status, arg1) VALUES (2, 0, '');
