-- SQLite schema for the Access database used by this WebForms code base.
-- Conventions: Access AutoNumber -> INTEGER PRIMARY KEY AUTOINCREMENT;
-- Access Yes/No -> BIT NOT NULL 0/1, read back as bool (SQL text uses true/false/True/False,
-- which SQLite >= 3.23 reads as 1/0); Text/Memo -> TEXT; Date/Time -> DATETIME (values are
-- whatever string the app writes); Number -> INTEGER; Currency -> MONEY, read back as decimal.

CREATE TABLE DB_Adminlogin (                  -- back-office accounts (login.lo)
  AdminId    INTEGER PRIMARY KEY AUTOINCREMENT,
  AdminUser  TEXT    DEFAULT '',
  AdminPwd   TEXT    DEFAULT '',               -- upper-case hex MD5 of the password
  AdminName  TEXT    DEFAULT '',
  AdminFlag  INTEGER NOT NULL DEFAULT 0,       -- 1 = top administrator; Session["flags"]
  AdminDesc  TEXT    DEFAULT ''
);

CREATE TABLE DB_Webinfo (                     -- site settings, one row webinfoid=1
  webinfoid  INTEGER PRIMARY KEY AUTOINCREMENT,
  webname    TEXT    DEFAULT '',
  webtitle   TEXT    DEFAULT '',
  weburl     TEXT    DEFAULT '',
  webkey     TEXT    DEFAULT '',
  webcontent TEXT    DEFAULT '',
  homerows   INTEGER NOT NULL DEFAULT 4,       -- spliced into SELECT TOP n; Convert.ToInt16
  newsrows   INTEGER NOT NULL DEFAULT 8,       -- spliced into SELECT TOP n
  isscroll   INTEGER NOT NULL DEFAULT 0,       -- number, compared with "1"
  flashfile  TEXT    DEFAULT '',
  isopen     BIT NOT NULL DEFAULT 0,       -- bool
  openinfo   TEXT    DEFAULT '',               -- memo (HTML)
  qq         TEXT    DEFAULT '',
  msn        TEXT    DEFAULT '',
  info1      TEXT    DEFAULT '',
  info2      TEXT    DEFAULT '',
  info3      TEXT    DEFAULT '',
  feedback   TEXT    DEFAULT '',               -- memo (HTML)
  isqq       INTEGER NOT NULL DEFAULT 0,       -- number 0/1/2, compared with "1" and "2"
  istotal1   BIT NOT NULL DEFAULT 0,       -- bool
  istotal2   BIT NOT NULL DEFAULT 0,       -- bool
  total1     INTEGER NOT NULL DEFAULT 0,       -- visitor counter start (long)
  total2     TEXT    DEFAULT ''                -- memo (HTML)
);

CREATE TABLE DB_Language (                    -- 1=cn 2=hr 3=en 4=other
  languageid INTEGER PRIMARY KEY AUTOINCREMENT,
  languages  TEXT    DEFAULT '',               -- display name; matched against CheckBox text
  visible    BIT NOT NULL DEFAULT 0,       -- bool: edition enabled
  istrue     BIT NOT NULL DEFAULT 0        -- bool: default edition
);

CREATE TABLE DB_Model (                       -- templates; the visible row is the active one
  modelid      INTEGER PRIMARY KEY AUTOINCREMENT,
  modelname    TEXT    DEFAULT '',
  picfile      TEXT    DEFAULT '',
  path         TEXT    DEFAULT '',             -- template folder, e.g. web_06
  gnames       TEXT    DEFAULT '',
  visible      BIT NOT NULL DEFAULT 0,     -- bool: active template
  isright      BIT NOT NULL DEFAULT 0,     -- bool: installed/selectable template
  show1        BIT NOT NULL DEFAULT 0,     -- bool
  show2        BIT NOT NULL DEFAULT 0,     -- bool
  show3        BIT NOT NULL DEFAULT 0,     -- bool
  show4        BIT NOT NULL DEFAULT 0,     -- bool
  pic          TEXT    DEFAULT '',             -- banner key 7 (home page)
  pic1         TEXT    DEFAULT '',             -- banner key 1 (about us)
  pic2         TEXT    DEFAULT '',             -- banner key 2 (news)
  pic3         TEXT    DEFAULT '',             -- banner key 3 (products)
  pic4         TEXT    DEFAULT '',             -- banner key 4 (services)
  pic5         TEXT    DEFAULT '',             -- banner key 5 (resources)
  pic6         TEXT    DEFAULT '',             -- banner key 6 (all other pages)
  width1  INTEGER NOT NULL DEFAULT 0,  height1 INTEGER NOT NULL DEFAULT 0,
  width2  INTEGER NOT NULL DEFAULT 0,  height2 INTEGER NOT NULL DEFAULT 0,
  width3  INTEGER NOT NULL DEFAULT 0,  height3 INTEGER NOT NULL DEFAULT 0,
  width4  INTEGER NOT NULL DEFAULT 0,  height4 INTEGER NOT NULL DEFAULT 0,
  width5  INTEGER NOT NULL DEFAULT 0,  height5 INTEGER NOT NULL DEFAULT 0,
  width6  INTEGER NOT NULL DEFAULT 0,  height6 INTEGER NOT NULL DEFAULT 0,
  width7  INTEGER NOT NULL DEFAULT 0,  height7 INTEGER NOT NULL DEFAULT 0,
  pathurlcn    TEXT    DEFAULT '',
  pathurlhr    TEXT    DEFAULT '',
  pathurlen    TEXT    DEFAULT '',
  pathurlother TEXT    DEFAULT ''
);

CREATE TABLE DB_Class (                       -- site sections / single pages (fun.menuinfo)
  classid           INTEGER PRIMARY KEY AUTOINCREMENT,
  parentid          INTEGER NOT NULL DEFAULT 0,
  classname         TEXT    DEFAULT '',
  classnameen       TEXT    DEFAULT '',
  classnameother    TEXT    DEFAULT '',
  classcontent      TEXT    DEFAULT '',       -- memo (HTML)
  classcontenten    TEXT    DEFAULT '',
  classcontentother TEXT    DEFAULT '',
  classorder        INTEGER NOT NULL DEFAULT 0,
  classlink         TEXT    DEFAULT '',
  classlinkcn       TEXT    DEFAULT '',
  classlinkhr       TEXT    DEFAULT '',
  classlinken       TEXT    DEFAULT '',
  classlinkother    TEXT    DEFAULT '',
  isnewcn           BIT NOT NULL DEFAULT 0, -- bool
  isnewhr           BIT NOT NULL DEFAULT 0, -- bool
  isnewen           BIT NOT NULL DEFAULT 0, -- bool
  isnewother        BIT NOT NULL DEFAULT 0, -- bool
  visible           BIT NOT NULL DEFAULT 1, -- bool
  system            BIT NOT NULL DEFAULT 0, -- bool: built-in, no delete checkbox
  location          INTEGER NOT NULL DEFAULT 0, -- 1 = top menu section, 0 = other page
  amount            INTEGER NOT NULL DEFAULT 0  -- number of child rows (kept by the code)
);

CREATE TABLE DB_Newsclass (
  classid        INTEGER PRIMARY KEY AUTOINCREMENT,
  parentid       INTEGER NOT NULL DEFAULT 0,
  classname      TEXT    DEFAULT '',
  classnameen    TEXT    DEFAULT '',
  classnameother TEXT    DEFAULT '',
  classorder     INTEGER NOT NULL DEFAULT 0,
  visible        BIT NOT NULL DEFAULT 1,   -- bool
  amount         INTEGER NOT NULL DEFAULT 0    -- number of child classes
);

CREATE TABLE DB_News (
  newsid           INTEGER PRIMARY KEY AUTOINCREMENT,
  typeid           INTEGER NOT NULL DEFAULT 0, -- DB_Newsclass.classid
  newsname         TEXT    DEFAULT '',
  newsnameen       TEXT    DEFAULT '',
  newsnameother    TEXT    DEFAULT '',
  newscontent      TEXT    DEFAULT '',         -- memo (HTML)
  newscontenten    TEXT    DEFAULT '',
  newscontentother TEXT    DEFAULT '',
  author           TEXT    DEFAULT '',
  rootin           TEXT    DEFAULT '',         -- source
  visible          BIT NOT NULL DEFAULT 1, -- bool
  isnew            BIT NOT NULL DEFAULT 0, -- bool: shown on the home page
  newsorder        INTEGER NOT NULL DEFAULT 0,
  updatetime       DATETIME,
  linkcn           TEXT    DEFAULT '',         -- generated static page names
  linkhr           TEXT    DEFAULT '',
  linken           TEXT    DEFAULT '',
  linkother        TEXT    DEFAULT '',
  isnewcn          BIT NOT NULL DEFAULT 0, -- bool
  isnewhr          BIT NOT NULL DEFAULT 0, -- bool
  isnewen          BIT NOT NULL DEFAULT 0, -- bool
  isnewother       BIT NOT NULL DEFAULT 0, -- bool
  classlinkcn      TEXT    DEFAULT '',         -- unused
  classlinkhr      TEXT    DEFAULT '',
  classlinken      TEXT    DEFAULT '',
  classlinkother   TEXT    DEFAULT ''
);

CREATE TABLE DB_Productclass (
  classid        INTEGER PRIMARY KEY AUTOINCREMENT,
  parentid       INTEGER NOT NULL DEFAULT 0,
  classname      TEXT    DEFAULT '',
  classnameen    TEXT    DEFAULT '',
  classnameother TEXT    DEFAULT '',
  classorder     INTEGER NOT NULL DEFAULT 0,
  visible        BIT NOT NULL DEFAULT 1,   -- bool
  amount         INTEGER NOT NULL DEFAULT 0    -- number of child classes
);

CREATE TABLE DB_Product (
  productid           INTEGER PRIMARY KEY AUTOINCREMENT,
  typeid              INTEGER NOT NULL DEFAULT 0, -- DB_Productclass.classid
  productname         TEXT    DEFAULT '',
  productnameen       TEXT    DEFAULT '',
  productnameother    TEXT    DEFAULT '',
  productno           TEXT    DEFAULT '',
  productcode         TEXT    DEFAULT '',         -- model number, searched
  price               MONEY,                       -- Access Currency; NULL = not shown
  productcontent      TEXT    DEFAULT '',         -- memo (HTML)
  productcontenten    TEXT    DEFAULT '',
  productcontentother TEXT    DEFAULT '',
  smallpic            TEXT    DEFAULT '',
  bigpic              TEXT    DEFAULT '',
  visible             BIT NOT NULL DEFAULT 1, -- bool
  ishot               BIT NOT NULL DEFAULT 0, -- bool
  isnew               BIT NOT NULL DEFAULT 0, -- bool
  productorder        INTEGER NOT NULL DEFAULT 0,
  updatetime          DATETIME
);

CREATE TABLE DB_Productpj (                   -- product comments (insert only)
  productpjid INTEGER PRIMARY KEY AUTOINCREMENT, -- key name not referenced by the code
  productid   INTEGER NOT NULL DEFAULT 0,
  cname       TEXT    DEFAULT '',
  title       TEXT    DEFAULT '',
  content     TEXT    DEFAULT '',
  updatetime  DATETIME
);

CREATE TABLE DB_Member (                      -- front-end members (login.usercenter)
  memberid    INTEGER PRIMARY KEY AUTOINCREMENT,
  memberlogin TEXT    DEFAULT '',
  memberpwd   TEXT    DEFAULT '',               -- plain text
  membername  TEXT    DEFAULT '',
  sex         TEXT    DEFAULT '',               -- RadioButtonList value
  age         TEXT    DEFAULT '',               -- written quoted
  tel         TEXT    DEFAULT '',
  email       TEXT    DEFAULT '',
  address     TEXT    DEFAULT '',
  province    TEXT    DEFAULT '',
  city        TEXT    DEFAULT '',
  post        TEXT    DEFAULT '',
  homepage    TEXT    DEFAULT '',
  qq          TEXT    DEFAULT '',
  content     TEXT    DEFAULT '',
  question    TEXT    DEFAULT '',
  answer      TEXT    DEFAULT '',
  usertype    TEXT    DEFAULT '',               -- RadioButtonList value
  state       BIT NOT NULL DEFAULT 1,       -- bool: account enabled
  flag        INTEGER NOT NULL DEFAULT 0,       -- only displayed; meaning unknown
  updatetime  DATETIME,                         -- registration time
  logintime   DATETIME,                         -- only displayed (login helper)
  lastime     DATETIME,                         -- only displayed (login helper)
  lastip      TEXT    DEFAULT ''                -- only displayed (login helper)
);

CREATE TABLE DB_Car (                         -- enquiry cart lines
  carid     INTEGER PRIMARY KEY AUTOINCREMENT,
  productid INTEGER NOT NULL DEFAULT 0,
  memberid  INTEGER NOT NULL DEFAULT 0,         -- member id (flag=1) or DB_Temp guest id (flag=0)
  pronum    INTEGER NOT NULL DEFAULT 1,
  state     BIT NOT NULL DEFAULT 0,         -- bool: moved into an order
  flag      BIT NOT NULL DEFAULT 0,         -- bool: member line
  orderid   INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE DB_Order (
  orderid     INTEGER PRIMARY KEY AUTOINCREMENT, -- code inserts max(orderid)+1 explicitly
  ordercode   TEXT    DEFAULT '',
  memberid    INTEGER NOT NULL DEFAULT 0,
  updatetime  DATETIME,
  flag        BIT NOT NULL DEFAULT 0,       -- bool: placed by a member
  asktime     TEXT    DEFAULT '',
  askdate     TEXT    DEFAULT '',
  content     TEXT    DEFAULT '',
  sex         TEXT    DEFAULT '',
  cname       TEXT    DEFAULT '',
  company     TEXT    DEFAULT '',
  email       TEXT    DEFAULT '',
  address     TEXT    DEFAULT '',
  city        TEXT    DEFAULT '',
  area        TEXT    DEFAULT '',
  post        TEXT    DEFAULT '',
  country     TEXT    DEFAULT '',
  jobname     TEXT    DEFAULT '',
  tel         TEXT    DEFAULT '',
  fax         TEXT    DEFAULT '',
  phone       TEXT    DEFAULT '',               -- only searched
  qq          TEXT    DEFAULT '',               -- only searched
  companyurl  TEXT    DEFAULT '',
  companydate TEXT    DEFAULT '',
  totals      TEXT    DEFAULT '',
  business    TEXT    DEFAULT '',
  remart      TEXT    DEFAULT '',
  state       TEXT    DEFAULT ''                -- admin's processing note (free text)
);

CREATE TABLE DB_Temp (                        -- single-row guest id counter, no key
  tempid INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE DB_Feedback (
  feedbackid INTEGER PRIMARY KEY AUTOINCREMENT,
  cname      TEXT    DEFAULT '',
  tel        TEXT    DEFAULT '',
  email      TEXT    DEFAULT '',
  fax        TEXT    DEFAULT '',
  company    TEXT    DEFAULT '',
  address    TEXT    DEFAULT '',
  title      TEXT    DEFAULT '',
  content    TEXT    DEFAULT '',
  updatetime DATETIME,
  replay     TEXT    DEFAULT '',                -- admin reply
  viewtag    BIT NOT NULL DEFAULT 0         -- bool: replied
);

CREATE TABLE DB_Download (
  downloadid        INTEGER PRIMARY KEY AUTOINCREMENT,
  downloadname      TEXT    DEFAULT '',
  downloadnameen    TEXT    DEFAULT '',
  downloadnameother TEXT    DEFAULT '',
  downloadDesc      TEXT    DEFAULT '',
  downloadDeschr    TEXT    DEFAULT '',         -- only searched
  downloadDescen    TEXT    DEFAULT '',
  downloadDescother TEXT    DEFAULT '',
  downloadorder     INTEGER NOT NULL DEFAULT 0,
  downloadfile      TEXT    DEFAULT '',         -- uploaded file name
  downloadfiles     TEXT    DEFAULT '',         -- external URL used when no file
  visible           BIT NOT NULL DEFAULT 1, -- bool
  isuser            BIT NOT NULL DEFAULT 0, -- bool: members only
  updatetime        DATETIME
);

CREATE TABLE DB_Job (
  jobid        INTEGER PRIMARY KEY AUTOINCREMENT,
  jobcode      TEXT    DEFAULT '',
  jobname      TEXT    DEFAULT '',
  jobnameen    TEXT    DEFAULT '',
  jobnameother TEXT    DEFAULT '',
  jobDesc      TEXT    DEFAULT '',
  jobDescen    TEXT    DEFAULT '',
  jobDescother TEXT    DEFAULT '',
  joborder     INTEGER NOT NULL DEFAULT 0,
  enddate      TEXT    DEFAULT '',              -- free text, written quoted
  workadd      TEXT    DEFAULT '',
  degree       TEXT    DEFAULT '',
  salary       TEXT    DEFAULT '',
  amount       TEXT    DEFAULT '',              -- head count, written quoted
  visible      BIT NOT NULL DEFAULT 1,      -- bool
  updatetime   DATETIME
);

CREATE TABLE DB_Hr (                          -- job applications
  hrid       INTEGER PRIMARY KEY AUTOINCREMENT,
  jobcode    TEXT    DEFAULT '',
  jobname    TEXT    DEFAULT '',
  cname      TEXT    DEFAULT '',
  ename      TEXT    DEFAULT '',
  names      TEXT    DEFAULT '',
  sex        TEXT    DEFAULT '',
  study      TEXT    DEFAULT '',
  school     TEXT    DEFAULT '',
  degree     TEXT    DEFAULT '',                -- only searched
  exsalary   TEXT    DEFAULT '',
  oldexs     TEXT    DEFAULT '',
  oldincome  TEXT    DEFAULT '',
  totalexp   TEXT    DEFAULT '',
  fuly       TEXT    DEFAULT '',
  tel        TEXT    DEFAULT '',
  phone      TEXT    DEFAULT '',                -- only searched
  fax        TEXT    DEFAULT '',
  qq         TEXT    DEFAULT '',                -- only searched
  email      TEXT    DEFAULT '',
  country    TEXT    DEFAULT '',
  address    TEXT    DEFAULT '',
  address1   TEXT    DEFAULT '',
  isold      BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0, -- bool (the en job application may insert null)
  isshe      BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0, -- bool
  content    TEXT    DEFAULT '',
  workfile   TEXT    DEFAULT '',
  updatetime DATETIME,
  state      TEXT    DEFAULT '',                -- admin note (free text)
  replay     TEXT    DEFAULT '',                -- admin reply
  viewtag    BIT NOT NULL DEFAULT 0         -- bool: handled
);

CREATE TABLE DB_ku (                          -- stock list (code also spells it DB_Ku)
  kuid      INTEGER PRIMARY KEY AUTOINCREMENT,
  parts     TEXT    DEFAULT '',
  brand     TEXT    DEFAULT '',
  dc        TEXT    DEFAULT '',
  qty       INTEGER NOT NULL DEFAULT 0,
  packaging TEXT    DEFAULT '',
  content   TEXT    DEFAULT '',
  kuorder   INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE DB_Kusearch (                    -- stock enquiries (also spelled DB_kusearch)
  kusearchid INTEGER PRIMARY KEY AUTOINCREMENT, -- code inserts re.maxa(...) explicitly
  parts      TEXT    DEFAULT '',
  brand      TEXT    DEFAULT '',
  num        TEXT    DEFAULT '',
  packaging  TEXT    DEFAULT '',
  dc         TEXT    DEFAULT '',
  content    TEXT    DEFAULT '',
  company    TEXT    DEFAULT '',
  linkman    TEXT    DEFAULT '',
  tel        TEXT    DEFAULT '',
  email      TEXT    DEFAULT '',
  message    TEXT    DEFAULT '',
  updatetime DATETIME
);

CREATE TABLE DB_Link (                        -- friendly links
  linkid     INTEGER PRIMARY KEY AUTOINCREMENT,
  linkname   TEXT    DEFAULT '',
  linkurl    TEXT    DEFAULT '',
  linkfile   TEXT    DEFAULT '',
  linkorder  INTEGER NOT NULL DEFAULT 0,
  visible    BIT NOT NULL DEFAULT 1,        -- bool
  updatetime DATETIME
);

-- Minimal seed rows for a fresh install

-- Back-office account: user "admin", password "admin" (upper-case hex MD5, as login.lo receives it)
INSERT INTO DB_Adminlogin (AdminId, AdminUser, AdminPwd, AdminName, AdminFlag, AdminDesc)
VALUES (1, 'admin', '21232F297A57A5A743894A0E4A801FC3', 'Administrator', 1, '');

-- Site settings: the only row, webinfoid = 1
INSERT INTO DB_Webinfo (webinfoid, webname, webtitle, weburl, webkey, webcontent,
                        homerows, newsrows, isscroll, flashfile, isopen, openinfo,
                        qq, msn, info1, info2, info3, feedback, isqq,
                        istotal1, istotal2, total1, total2)
VALUES (1, 'Company', 'Company', 'http://localhost/pelridor/cn/', '', '',
        4, 8, 0, '', 0, '',
        '', '', '', '', '', '', 0,
        0, 0, 0, '');

-- Language editions 1=cn 2=hr 3=en 4=other; cn is the default edition
INSERT INTO DB_Language (languageid, languages, visible, istrue) VALUES
  (1, '简体中文', 1, 1),
  (2, '繁体中文', 1, 0),
  (3, 'English',  1, 0),
  (4, '日本語',   1, 0);

-- The three template folders; the visible one is the active template (web_06's head.ascx sends
-- every page to "/" + path + "/" unless web_06 is the visible one).
INSERT INTO DB_Model (modelid, modelname, picfile, path, gnames, visible, isright,
                      show1, show2, show3, show4,
                      width1, height1, width2, height2, width3, height3, width4, height4,
                      width5, height5, width6, height6, width7, height7)
VALUES (1, 'pelridor', '', 'pelridor', 'template', 1, 1,
        1, 1, 1, 1,
        980, 150, 980, 150, 980, 150, 980, 150,
        980, 150, 980, 150, 980, 250),
       (2, 'web_06', '', 'web_06', 'template', 0, 1,
        1, 1, 1, 1,
        980, 150, 980, 150, 980, 150, 980, 150,
        980, 150, 980, 150, 980, 250),
       (3, 'web_02', '', 'web_02', 'template', 0, 1,
        1, 1, 1, 1,
        980, 150, 980, 150, 980, 150, 980, 150,
        980, 150, 980, 150, 980, 250);

-- Fixed section ids used by the pages (fun.menuinfo ids, left-menu parent ids)
INSERT INTO DB_Class (classid, parentid, classname, classnameen, classnameother,
                      classcontent, classcontenten, classcontentother,
                      classorder, classlink, visible, system, location, amount) VALUES
  ( 1, 0, '关于我们', 'About us',   '会社概要',     '', '', '',  1, '', 1, 1, 1, 0),  -- parent of about-us pages
  ( 2, 0, '服务支持', 'Support',    'サポート',     '', '', '',  4, '', 1, 1, 1, 0),  -- parent of services pages
  (10, 0, '联系我们', 'Contact us', 'お問い合わせ', '', '', '',  6, '', 1, 1, 1, 0),  -- contactus.aspx
  (14, 0, '底部信息', 'Footer',     'フッター',     '', '', '', 90, '', 1, 1, 0, 0),  -- bottom.ascx footer HTML
  (15, 0, '会员专区', 'Members',    '会員',         '', '', '', 91, '', 1, 1, 0, 0),  -- users_admin.aspx
  (16, 0, '注册协议', 'Terms',      '利用規約',     '', '', '', 92, '', 1, 1, 0, 0),  -- users_register.aspx
  (23, 0, '首页简介', 'Home intro', 'ホーム',       '', '', '', 93, '', 1, 1, 0, 0),  -- Default.aspx block
  (26, 0, '人力资源', 'Jobs',       '採用情報',     '', '', '',  5, '', 1, 1, 1, 0);  -- parent of resources pages

-- One visible job for the job pages of a fresh install
INSERT INTO DB_Job (jobid, jobcode, jobname, jobnameen, jobnameother, joborder, visible, updatetime)
VALUES (1, 'J001', '销售', 'Sales', '営業', 1, 1, '2024-01-01 00:00:00');
